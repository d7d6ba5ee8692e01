using API;

namespace com.evlalix.network {
	// signs the platform user up to a planet
	internal class SignUpRequest : PayloadRequest<MsgAuthSignupdpResponse> {
		private string planetId;

		internal SignUpRequest(LzServer server, string planetId) : base(server) {
			this.planetId = planetId;
		}

		protected override void Send(APIClient api) {
			api.auth_signupdp(planetId, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
	}
}
