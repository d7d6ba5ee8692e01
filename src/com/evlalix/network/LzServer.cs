using API;

namespace com.evlalix.network {
	/// The game server at one address.
	internal class LzServer {
		readonly APIClient api;

		internal LzServer(string address) {
			api = new APIClient(address);
		}

		internal void Send(LzRequest req) {
			req.SendWith(api);
		}
	}
}
