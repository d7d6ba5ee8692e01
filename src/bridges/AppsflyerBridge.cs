/// <summary>
/// Passes the user id unchanged to AppsFlyer as its customer user id.
/// </summary>
public static class AppsflyerBridge
{
	public static void SetUserId(string id) {
		AppsFlyer.setCustomerUserID(id);
	}
}
