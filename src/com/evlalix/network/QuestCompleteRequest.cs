/*
 * Asks the API to complete one quest by id and hands the MsgQuestCompleteResponse to
 * PayloadRequest's callbacks; Preprocess first passes the returned lord's times through
 * ToLocalTime, so the payload must carry a lord.
 */
using API;

namespace com.evlalix.network {
	internal class QuestCompleteRequest : PayloadRequest<MsgQuestCompleteResponse> {
		string questId;

		internal QuestCompleteRequest(LzServer server, string questId) : base(server) {
			this.questId = questId;
		}

		protected override void Send(APIClient api) {
			api.quest_complete(questId, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgQuestCompleteResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
