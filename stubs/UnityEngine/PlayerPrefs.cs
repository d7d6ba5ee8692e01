// Stand-in for the Unity engine (UnityEngine): saved settings, kept in the JSON file named by GAME_PREFS (default ./prefs.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> data;

		static string Path { get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? "prefs.json"; } }

		static Dictionary<string, object> Data {
			get {
				if (data == null) {
					data = new Dictionary<string, object>();
					if (File.Exists(Path)) {
						foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(Path)).RootElement.EnumerateObject()) {
							JsonElement v = p.Value;
							data[p.Name] = v.ValueKind == JsonValueKind.String ? v.GetString()
								: v.TryGetInt32(out int i) ? i : (object)v.GetSingle();
						}
					}
				}
				return data;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return Data.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0) {
			Data.TryGetValue(key, out object v);
			return v is float f ? f : v is int i ? i : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "") {
			return Data.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Set(key, value);
		}

		public static void SetFloat(string key, float value) {
			Set(key, value);
		}

		public static void SetString(string key, string value) {
			Set(key, value ?? "");
		}

		public static bool HasKey(string key) {
			return Data.ContainsKey(key);
		}

		public static void DeleteKey(string key) {
			if (Data.Remove(key)) {
				Save();
			}
		}

		public static void DeleteAll() {
			Data.Clear();
			Save();
		}

		public static void Save() {
			File.WriteAllText(Path, JsonSerializer.Serialize(Data));
		}

		static void Set(string key, object value) {
			Data[key] = value;
			Save();
		}
	}
}
