// Stand-in for the Unity engine (UnityEngine.CrashLog): cloud crash reporting; records and prints its set-up.
namespace UnityEngine.CrashLog
{
	public static class CrashReporting
	{
		public static string appId, version, userId;

		public static void Init(string appId, string version = "", string userId = "") {
			CrashReporting.appId = appId;
			CrashReporting.version = version;
			CrashReporting.userId = userId;
			Debug.Log("[CrashReporting] " + appId + " " + version + " user " + userId);
		}
	}
}
