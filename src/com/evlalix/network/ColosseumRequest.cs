/*
 * Fetches the colosseum state and passes the answer through as it is.
 */
using API;

namespace com.evlalix.network {
	internal class ColosseumRequest : PayloadRequest<MsgColosseum> {
		internal ColosseumRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.colosseum_get(ApiCallback, ErrorCallback);
		}
	}
}
