// Stand-in for the Spine runtime: an animation event fired by a timeline.
namespace Spine
{
	public class Event
	{
	}
}
