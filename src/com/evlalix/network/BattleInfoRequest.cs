/*
 * Requests a battle's info by id and turns each hero's times into local time before the caller
 * sees the answer.
 */
using API;

namespace com.evlalix.network {
	internal class BattleInfoRequest : PayloadRequest<MsgLandBattleinfoResponse> {
		string battleId;

		internal BattleInfoRequest(LzServer server, string battleId) : base(server) {
			this.battleId = battleId;
		}

		protected override void Send(APIClient api) {
			api.land_battleinfo(battleId, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgLandBattleinfoResponse payload) {
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
}
