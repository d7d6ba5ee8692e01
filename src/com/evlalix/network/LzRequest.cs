/*
 * The base of every request. Post hands the server's API client to the subclass's Send, and
 * ErrorCallback logs each failure before routing it.
 */
using API;

namespace com.evlalix.network {
	// sent through LzServer; a failure goes to the caller, else to a popup
	internal abstract class LzRequest {
		LzServer server;
		internal ErrorCallback failure;

		protected LzRequest(LzServer server) {
			this.server = server;
		}

		protected abstract void Send(APIClient api);

		internal void Post() {
			if (server == null) {
				// Without a server, as before Net.SetAddress, the request fails at once with code
				// -1 and EC_NET and never reaches Send.
				ErrorCallback(-1, "No server address", "EC_NET");
			} else {
				Send(server.api);
			}
		}

		internal virtual void ErrorCallback(int code, string msg, string msgCode) {
			Net.log.Warn("{0} failed: {1} {2} {3}", GetType().Name, code, msgCode, msg);
			if (failure != null) {
				failure(code, msg, msgCode);
			} else {
				ErrorMessagePopup.OpenNetErrorPopup(code, msg, msgCode, null);
			}
		}
	}
}
