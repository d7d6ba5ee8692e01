using API;

namespace com.evlalix.network {
	// logs in: the lord, heroes, items, setting and the rest of the session state
	internal class LoginRequest : PayloadRequest<MsgAuthLogin2Response> {
		internal LoginRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.auth_login2(new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgAuthLogin2Response payload) {
			payload.Lord.ToLocalTime();
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
			payload.Tasks.ForEachEx(t => t.ToLocalTime());
			if (payload.Time_box != null) {
				payload.Time_box.ToLocalTime();
			}
		}
	}
}
