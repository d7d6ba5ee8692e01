using API;

namespace com.evlalix.network {
	// claims a completed quest's reward
	internal class QuestCompleteRequest : PayloadRequest<MsgQuestCompleteResponse> {
		private string questId;

		internal QuestCompleteRequest(LzServer server, string questId) : base(server) {
			this.questId = questId;
		}

		protected override void Send(APIClient api) {
			api.quest_complete(questId, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgQuestCompleteResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
