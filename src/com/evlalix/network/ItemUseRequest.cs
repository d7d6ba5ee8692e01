/*
 * Uses count items of a type and makes the returned lord's times local before the success
 * callback.
 */
using API;

namespace com.evlalix.network {
	internal class ItemUseRequest : PayloadRequest<MsgItemUseResponse> {
		string type;
		int count;

		internal ItemUseRequest(LzServer server, string type, int count) : base(server) {
			this.type = type;
			this.count = count;
		}

		protected override void Send(APIClient api) {
			api.item_use(type, count, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgItemUseResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
