// Stand-in for the Spine runtime: a posed skeleton.
namespace Spine
{
	public class Skeleton
	{
	}
}
