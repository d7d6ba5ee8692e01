using API;

namespace com.evlalix.network {
	// chooses an option door: starts its battle
	internal class ColosseumChooseRequest : PayloadRequest<MsgColosseumChooseResponse> {
		private string optionId;

		internal ColosseumChooseRequest(LzServer server, string optionId) : base(server) {
			this.optionId = optionId;
		}

		protected override void Send(APIClient api) {
			api.colosseum_choose(optionId, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgColosseumChooseResponse payload) {
			payload.Battle_info.Heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
}
