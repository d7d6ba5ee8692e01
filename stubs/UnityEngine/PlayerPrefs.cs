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
							data[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetInt32();
						}
					}
				}
				return data;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) {
			return Data.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "") {
			return Data.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Set(key, value);
		}

		public static void SetString(string key, string value) {
			Set(key, value ?? "");
		}

		public static void DeleteAll() {
			Data.Clear();
			Save();
		}

		public static void Save() {
			File.WriteAllText(Path, JsonSerializer.Serialize(Data));
		}

		/// <summary>
		/// This stub writes the file on every set, whereas Unity keeps changes in memory until Save
		/// or quit.
		/// </summary>
		static void Set(string key, object value) {
			Data[key] = value;
			Save();
		}
	}
}
