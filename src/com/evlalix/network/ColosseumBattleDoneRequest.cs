using API;

namespace com.evlalix.network {
	// ends a colosseum battle: the server decides the result
	internal class ColosseumBattleDoneRequest : PayloadRequest<MsgColosseumBattledoneResponse> {
		private string battleId;

		internal ColosseumBattleDoneRequest(LzServer server, string battleId) : base(server) {
			this.battleId = battleId;
		}

		protected override void Send(APIClient api) {
			api.colosseum_battledone(battleId, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgColosseumBattledoneResponse payload) {
			payload.Report.ReplaceMissing();
			payload.Report.ToLocalTime();
			payload.Lord.ToLocalTime();
		}
	}
}
