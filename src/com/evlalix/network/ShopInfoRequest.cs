/*
 * Requests the item shop through api.item_shop, wiring the reply into PayloadRequest's ApiCallback
 * and ErrorCallback.
 */
using API;

namespace com.evlalix.network {
	internal class ShopInfoRequest : PayloadRequest<MsgItemShopResponse> {
		internal ShopInfoRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.item_shop(ApiCallback, ErrorCallback);
		}
	}
}
