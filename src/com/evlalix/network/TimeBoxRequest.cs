/*
 * Fetches the connection time box through api.auth_gettimebox; Preprocess converts the reward,
 * lord and time box times to local.
 */
using API;

namespace com.evlalix.network {
	internal class TimeBoxRequest : PayloadRequest<MsgAuthGettimeboxResponse> {
		internal TimeBoxRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.auth_gettimebox(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgAuthGettimeboxResponse payload) {
			payload.Reward.ToLocalTime();
			payload.Lord.ToLocalTime();
			// Time_box may be null and is then skipped; Reward and Lord are read unguarded, so
			// both must be present.
			payload.Time_box?.ToLocalTime();
		}
	}
}
