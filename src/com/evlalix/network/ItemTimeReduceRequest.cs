using API;

namespace com.evlalix.network {
	// uses one time-reduce ticket on a task
	internal class ItemTimeReduceRequest : PayloadRequest<MsgItemUsetimereduceticketResponse> {
		private string type;
		private string taskId;

		internal ItemTimeReduceRequest(LzServer server, string type, string taskId) : base(server) {
			this.type = type;
			this.taskId = taskId;
		}

		protected override void Send(APIClient api) {
			api.item_usetimereduceticket(type, taskId, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgItemUsetimereduceticketResponse payload) {
			payload.Task.ToLocalTime();
		}
	}
}
