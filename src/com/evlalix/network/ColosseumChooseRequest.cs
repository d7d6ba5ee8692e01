/*
 * Sends the chosen colosseum option id, then makes the hero times in the returned battle info
 * local before the caller gets them.
 */
using API;

namespace com.evlalix.network {
	internal class ColosseumChooseRequest : PayloadRequest<MsgColosseumChooseResponse> {
		string optionId;

		internal ColosseumChooseRequest(LzServer server, string optionId) : base(server) {
			this.optionId = optionId;
		}

		protected override void Send(APIClient api) {
			api.colosseum_choose(optionId, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgColosseumChooseResponse payload) {
			payload.Battle_info.Heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
}
