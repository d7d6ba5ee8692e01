// Stand-in for the Unity engine (UnityEngine): the play state of one clip in an Animation.
namespace UnityEngine
{
	public class AnimationState
	{
		public float time;
	}
}
