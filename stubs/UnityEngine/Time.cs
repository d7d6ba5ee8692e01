// Stand-in for the Unity engine (UnityEngine): the clock, a fixed 1/30 s per frame so runs repeat.
namespace UnityEngine
{
	public static class Time
	{
		internal static int frames;
		public const float Step = 1f / 30f;

		public static float deltaTime { get { return Step; } }
		public static float unscaledDeltaTime { get { return Step; } }
		public static float time { get { return frames / 30f; } }
		public static float realtimeSinceStartup { get { return time; } }
	}
}
