// Stand-in for the Unity engine (UnityEngine): the log, printed to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message, Object context = null) {
			Console.WriteLine(message);
		}

		public static void LogWarning(object message, Object context = null) {
			Console.WriteLine("[Warning] " + message);
		}

		public static void LogError(object message, Object context = null) {
			Console.WriteLine("[Error] " + message);
		}
	}
}
