/*
 * Sends the sign-up call with the planet id given at construction; the reply arrives as
 * MsgAuthSignupdpResponse through the base callbacks.
 */
using API;

namespace com.evlalix.network {
	internal class SignUpRequest : PayloadRequest<MsgAuthSignupdpResponse> {
		string planetId;

		internal SignUpRequest(LzServer server, string planetId) : base(server) {
			this.planetId = planetId;
		}

		protected override void Send(APIClient api) {
			api.auth_signupdp(planetId, ApiCallback, ErrorCallback);
		}
	}
}
