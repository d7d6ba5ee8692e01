/*
 * Enters the colosseum with a list of hero ids; the lord in the answer has its times made local
 * before the callback.
 */
using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	internal class ColosseumEnterRequest : PayloadRequest<MsgColosseumEnterResponse> {
		List<string> heroIds;

		internal ColosseumEnterRequest(LzServer server, List<string> heroIds) : base(server) {
			this.heroIds = heroIds;
		}

		protected override void Send(APIClient api) {
			api.colosseum_enter(heroIds, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgColosseumEnterResponse payload) {
			payload.Lord.ToLocalTime();
		}
	}
}
