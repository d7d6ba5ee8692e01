using API;

namespace com.evlalix.network {
	// shop state (labels)
	internal class ShopInfoRequest : PayloadRequest<MsgItemShopResponse> {
		internal ShopInfoRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.item_shop(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
