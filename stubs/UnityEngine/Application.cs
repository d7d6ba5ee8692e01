// Stand-in for the Unity engine (UnityEngine): the application, its platform and the scene table LoadLevel builds from.
using System;

namespace UnityEngine
{
	public static class Application
	{
		static readonly string[] levels = { "login", "city", "colosseum", "battle" };
		static readonly Type[][] scenes = {
			new[] { typeof(LoginScene) },
			new[] { typeof(CityScene), typeof(TopMenu) },
			new[] { typeof(ColosseumScene), typeof(TopMenu) },
			new[] { typeof(BattleScene) },
		};

		/// <summary>
		/// These values are fixed in this stub: it is never the editor and always Android, whereas
		/// Unity reports the actual editor state and running platform.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get; internal set; } = "";

		internal static string next;

		// Unity loads a level at the end of the frame
		public static void LoadLevel(string name) {
			next = name;
		}

		internal static void EndFrame() {
			string name = next;
			next = null;
			if (name == null) {
				return;
			}
			int level = Array.IndexOf(levels, name);
			if (level < 0) {
				Debug.LogError("Level '" + name + "' is not in the scene table");
				return;
			}
			foreach (GameObject go in Player.Roots) {
				if (!go.keep) {
					Object.Destroy(go);
				}
			}
			loadedLevelName = name;
			foreach (Type t in scenes[level]) {
				Player.Create(t);
			}
			foreach (Behaviour b in Player.Behaviours()) {
				Player.Call(b, "OnLevelWasLoaded");
			}
		}

		public static void OpenURL(string url) {
			Console.WriteLine("[OpenURL] " + url);
		}

		public static void Quit() {
			Console.WriteLine("[Quit]");
			Player.QuitRequested = true;
		}
	}
}
