// Stand-in for the Unity engine (UnityEngine): an animation clip (name and length only).
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
	}
}
