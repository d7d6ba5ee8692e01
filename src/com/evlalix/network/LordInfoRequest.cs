/*
 * Requests member info for a list of lord ids and passes the returned list of legion members on
 * unchanged.
 */
using System.Collections.Generic;
using API;

namespace com.evlalix.network {
	internal class LordInfoRequest : PayloadRequest<List<MsgLegionMember>> {
		List<string> lordIds;

		internal LordInfoRequest(LzServer server, List<string> lordIds) : base(server) {
			this.lordIds = lordIds;
		}

		protected override void Send(APIClient api) {
			api.lord_info(lordIds, ApiCallback, ErrorCallback);
		}
	}
}
