// Stand-in for the Unity engine (UnityEngine): a texture (the stand-in holds no pixels).
namespace UnityEngine
{
	public class Texture : Object
	{
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public enum FilterMode { Point, Bilinear }
}
