using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	// other lords' profiles
	internal class LordInfoRequest : PayloadRequest<List<MsgLegionMember>> {
		private List<string> lordIds;

		internal LordInfoRequest(LzServer server, List<string> lordIds) : base(server) {
			this.lordIds = lordIds;
		}

		protected override void Send(APIClient api) {
			api.lord_info(lordIds, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
