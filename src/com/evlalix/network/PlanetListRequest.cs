/*
 * Fetches the planet list with no arguments and passes the answer on unchanged.
 */
using API;

namespace com.evlalix.network {
	internal class PlanetListRequest : PayloadRequest<MsgAuthPlanetlistResponse> {
		internal PlanetListRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.auth_planetlist(ApiCallback, ErrorCallback);
		}
	}
}
