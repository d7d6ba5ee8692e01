/*
 * Tells the server a colosseum battle is done. Before the success callback runs, the answer's
 * report goes through ReplaceMissing, and its report and lord times are made local.
 */
using API;

namespace com.evlalix.network {
	internal class ColosseumBattleDoneRequest : PayloadRequest<MsgColosseumBattledoneResponse> {
		string battleId;

		internal ColosseumBattleDoneRequest(LzServer server, string battleId) : base(server) {
			this.battleId = battleId;
		}

		protected override void Send(APIClient api) {
			api.colosseum_battledone(battleId, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgColosseumBattledoneResponse payload) {
			payload.Report.ReplaceMissing();
			payload.Report.ToLocalTime();
			payload.Lord.ToLocalTime();
		}
	}
}
