// Stand-in for the Spine runtime: one page (texture) of a texture atlas.
namespace Spine
{
	public class AtlasPage
	{
	}
}
