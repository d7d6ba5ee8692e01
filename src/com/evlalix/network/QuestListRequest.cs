/*
 * Fetches the quest list through api.quest_list, routing the reply to the base class's ApiCallback
 * and ErrorCallback.
 */
using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	internal class QuestListRequest : PayloadRequest<MsgQuestListResponse> {
		internal QuestListRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.quest_list(ApiCallback, ErrorCallback);
		}
	}
}
