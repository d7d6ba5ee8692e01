// Stand-in for the Unity engine (UnityEngine): the platforms a player runs on.
namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }
}
