// Stand-in for the in-house framework (config.ex): typed preferences keyed by string, kept in PlayerPrefs.
using UnityEngine;

namespace config.ex
{
	public static class GamePrefs
	{
		public static bool GetBool(this string key, bool def = false) {
			return PlayerPrefs.GetInt(key, def ? 1 : 0) != 0;
		}

		public static void SetBool(this string key, bool value) {
			SetInt(key, value ? 1 : 0);
		}

		public static int GetInt(this string key, int def = 0) {
			return PlayerPrefs.GetInt(key, def);
		}

		public static void SetInt(this string key, int value) {
			PlayerPrefs.SetInt(key, value);
		}

		public static string GetString(this string key, string def = "") {
			return PlayerPrefs.GetString(key, def);
		}

		public static void SetString(this string key, string value) {
			PlayerPrefs.SetString(key, value);
		}
	}
}
