/*
 * Wraps one API client built for the given server address.
 */
namespace com.evlalix.network {
	internal class LzServer {
		internal readonly API.APIClient api;

		internal LzServer(string address) {
			api = new API.APIClient(address);
		}
	}
}
