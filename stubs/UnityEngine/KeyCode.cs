// Stand-in for the Unity engine (UnityEngine): key codes (Unity's values).
namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }
}
