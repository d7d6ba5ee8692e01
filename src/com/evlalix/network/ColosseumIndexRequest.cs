/*
 * Fetches the colosseum index with no arguments and passes the answer on unchanged.
 */
using API;

namespace com.evlalix.network {
	internal class ColosseumIndexRequest : PayloadRequest<MsgColosseumIndexResponse> {
		internal ColosseumIndexRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.colosseum_index(ApiCallback, ErrorCallback);
		}
	}
}
