/*
 * Starts Unity crash reporting, outside the editor only, with a version string of VERSION-commit,
 * for example 1.2.0-abc1234. Initialization happens at most once. When the cloud id is empty, only
 * a warning is logged, and a later call can still initialize.
 */
using System;
using UnityEngine;
using UnityEngine.CrashLog;

public static class UnityCloudBridge
{
	private static bool initialized;
	public static void Init(string userId="")
	{
		if (!Application.isEditor)
		{
			// The commit is cut to at most 7 characters, as in the login crash-report values.
			string commit = BuildConfig.REVISION.Substring(0, Math.Min(BuildConfig.REVISION.Length, 7));
			string version = string.Format("{0}-{1}", BuildConfig.VERSION, commit);
			if (PlatformConfig.UNITY_CLOUD.IsNotEmpty())
			{
				if (!initialized)
				{
					// Set before Init, so a second call never reaches Init again, even if the
					// first one throws.
					initialized = true;
					CrashReporting.Init(PlatformConfig.UNITY_CLOUD, version, userId);
				}
			}
			else
			{
				Debug.LogWarning("No unity cloud id");
			}
		}
	}
}
