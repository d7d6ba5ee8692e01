using API;

namespace com.evlalix.network {
	// planets to sign up to
	internal class PlanetListRequest : PayloadRequest<MsgAuthPlanetlistResponse> {
		internal PlanetListRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.auth_planetlist(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
