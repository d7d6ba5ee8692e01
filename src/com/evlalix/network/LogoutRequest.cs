/*
 * Logs out by sending an auth_delete call, passing success and failure to the inherited callbacks.
 */
namespace com.evlalix.network
{
	internal class LogoutRequest : VoidRequest
	{
		internal LogoutRequest(LzServer server):base(server, true)
		{
		}

		protected override void Send(API.APIClient api)
		{
			api.auth_delete(new API.SuccessCallback(this.ApiCallback), new API.FailCallback(this.ErrorCallback));
		}
	}
}
