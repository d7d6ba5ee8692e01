/*
 * Logs in, then makes the times of the lord, each hero and each task local, and those of the time
 * box when one came back.
 */
using API;

namespace com.evlalix.network {
	internal class LoginRequest : PayloadRequest<MsgAuthLogin2Response> {
		internal LoginRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api) {
			api.auth_login2(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgAuthLogin2Response payload) {
			payload.Lord.ToLocalTime();
			payload.Heroes.ForEachEx(h => h.ToLocalTime());
			payload.Tasks.ForEachEx(t => t.ToLocalTime());
			payload.Time_box?.ToLocalTime();
		}
	}
}
