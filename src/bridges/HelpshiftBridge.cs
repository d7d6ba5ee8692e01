/// <summary>
/// Passes the user identifier unchanged to the Helpshift SDK.
/// </summary>
public static class HelpshiftBridge
{
	public static void SetUserIdentifier(string id) {
		Helpshift.HelpshiftSdk.setUserIdentifier(id);
	}
}
