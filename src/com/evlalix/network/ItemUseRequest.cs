using API;

namespace com.evlalix.network {
	// uses AP or MORALE items
	internal class ItemUseRequest : PayloadRequest<MsgItemUseResponse> {
		private string type;
		private int count;

		internal ItemUseRequest(LzServer server, string type, int count) : base(server) {
			this.type = type;
			this.count = count;
		}

		protected override void Send(APIClient api) {
			api.item_use(type, count, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgItemUseResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
