using API;

namespace com.evlalix.network {
	// opens the connection reward box
	internal class TimeBoxRequest : PayloadRequest<MsgAuthGettimeboxResponse> {
		internal TimeBoxRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.auth_gettimebox(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgAuthGettimeboxResponse payload) {
			payload.Reward.ToLocalTime();
			payload.Lord.ToLocalTime();
			if (payload.Time_box != null) {
				payload.Time_box.ToLocalTime();
			}
		}
	}
}
