// Stand-in for the Spine runtime: an animation event fired by a timeline.
namespace Spine
{
	public class Event
	{
		public string Name;
		public int Int;
		public float Float;
		public string String;
	}
}
