using API;

namespace com.evlalix.network {
	// colosseum state and the friends' colosseum records
	internal class ColosseumIndexRequest : PayloadRequest<MsgColosseumIndexResponse> {
		internal ColosseumIndexRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.colosseum_index(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
