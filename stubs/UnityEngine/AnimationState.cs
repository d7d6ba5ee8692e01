// Stand-in for the Unity engine (UnityEngine): the play state of one clip in an Animation.
namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public float time;
		public float speed = 1;
	}
}
