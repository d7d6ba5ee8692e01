using API;

namespace com.evlalix.network {
	// colosseum state
	internal class ColosseumRequest : PayloadRequest<MsgColosseum> {
		internal ColosseumRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.colosseum_get(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
