// Stand-in for the Unity engine (UnityEngine.CrashLog): cloud crash reporting; prints its set-up.
namespace UnityEngine.CrashLog
{
	public static class CrashReporting
	{
		public static void Init(string appId, string version = "", string userId = "") {
			Debug.Log("[CrashReporting] " + appId + " " + version + " user " + userId);
		}
	}
}
