/*
 * Uses a time reduce ticket of a given type on one task; the returned task's times are made local
 * before the callback.
 */
using API;

namespace com.evlalix.network {
	internal class ItemTimeReduceRequest : PayloadRequest<MsgItemUsetimereduceticketResponse> {
		string type;
		string taskId;

		internal ItemTimeReduceRequest(LzServer server, string type, string taskId) : base(server) {
			this.type = type;
			this.taskId = taskId;
		}

		protected override void Send(APIClient api) {
			api.item_usetimereduceticket(type, taskId, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgItemUsetimereduceticketResponse payload) {
			payload.Task.ToLocalTime();
		}
	}
}
