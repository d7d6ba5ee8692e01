/// <summary>
/// Passes a username and key-value pairs straight to Crittercism.
/// </summary>
public static class CrittercismBridge
{
	public static void SetUsername(string name) {
		Crittercism.SetUsername(name);
	}

	public static void SetValue(string key, string value) {
		Crittercism.SetValue(key, value);
	}
}
