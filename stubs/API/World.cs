// Stand-in for the game server's storage: the world it answers from, read from JSON (GAME_WORLD file or the embedded sample).
using System;
using System.IO;
using LitJson;

namespace API {
	// times in the world are seconds on the host clock
	public static class World {
		static JsonData data;

		public static JsonData Data {
			get {
				if (data == null) {
					Reset();
				}
				return data;
			}
		}

		public static void Load(string json) {
			data = JsonMapper.ToObject(json);
		}

		public static void Reset() {
			string path = Environment.GetEnvironmentVariable("GAME_WORLD");
			Load(string.IsNullOrEmpty(path) ? new StreamReader(typeof(World).Assembly.GetManifestResourceStream("world.json")).ReadToEnd() : File.ReadAllText(path));
		}

		internal static long Now {
			get { return (long)UnityEngine.Time.realtimeSinceStartup; }
		}
	}
}
