// Stand-in for the Unity engine (UnityEngine): keys, pressed by the host through Player.Key.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyUp(KeyCode key) {
			return Player.KeyUp(key);
		}
	}
}
