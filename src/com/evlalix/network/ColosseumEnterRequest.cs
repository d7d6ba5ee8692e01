using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	// enters the colosseum with a party (costs morale)
	internal class ColosseumEnterRequest : PayloadRequest<MsgColosseumEnterResponse> {
		private List<string> heroIds;

		internal ColosseumEnterRequest(LzServer server, List<string> heroIds) : base(server) {
			this.heroIds = heroIds;
		}

		protected override void Send(APIClient api) {
			api.colosseum_enter(heroIds, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgColosseumEnterResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
