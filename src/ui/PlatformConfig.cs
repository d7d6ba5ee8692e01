/// <summary>
/// Holds a single public, non-const static string setting for cloud services.
/// </summary>
public static class PlatformConfig {
	public static string UNITY_CLOUD = "slice-cloud-project";
}
