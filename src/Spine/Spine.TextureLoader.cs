/*
 * Interface for loading an atlas page's texture from a path; Unload takes the texture as an
 * untyped object.
 */
using UnityEngine;

namespace Spine
{
	public interface TextureLoader {
		void Load (AtlasPage page, string path);
		void Unload (System.Object texture);
	}
}
