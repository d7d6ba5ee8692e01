using API;

namespace com.evlalix.network {
	// colosseum reward plans and my rank
	internal class ColosseumRankingRequest : PayloadRequest<MsgColosseumRankingResponse> {
		internal ColosseumRankingRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.colosseum_ranking(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
