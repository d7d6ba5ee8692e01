// Stand-in for the Unity engine (UnityEngine): random numbers from a fixed seed, so runs repeat.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random rnd = new System.Random(0);

		public static void InitState(int seed) {
			rnd = new System.Random(seed);
		}

		public static int Range(int min, int max) {
			return max > min ? rnd.Next(min, max) : min;
		}

		public static float Range(float min, float max) {
			return min + (float)rnd.NextDouble() * (max - min);
		}
	}
}
