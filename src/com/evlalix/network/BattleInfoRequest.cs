using API;

namespace com.evlalix.network {
	// a running battle
	internal class BattleInfoRequest : PayloadRequest<MsgLandBattleinfoResponse> {
		private string battleId;

		internal BattleInfoRequest(LzServer server, string battleId) : base(server) {
			this.battleId = battleId;
		}

		protected override void Send(APIClient api) {
			api.land_battleinfo(battleId, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandBattleinfoResponse payload) {
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
}
