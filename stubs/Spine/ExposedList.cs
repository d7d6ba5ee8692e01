// Stand-in for the Spine runtime: Spine's list type.
namespace Spine
{
	public class ExposedList<T> : System.Collections.Generic.List<T>
	{
	}
}
