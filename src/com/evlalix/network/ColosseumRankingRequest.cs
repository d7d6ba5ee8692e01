/*
 * Fetches the colosseum ranking; the answer reaches the caller unchanged.
 */
using API;

namespace com.evlalix.network {
	internal class ColosseumRankingRequest : PayloadRequest<MsgColosseumRankingResponse> {
		internal ColosseumRankingRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.colosseum_ranking(ApiCallback, ErrorCallback);
		}
	}
}
