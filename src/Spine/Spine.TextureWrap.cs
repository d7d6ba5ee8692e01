/*
 * Three texture wrap modes; declaration order gives MirroredRepeat 0, ClampToEdge 1 and Repeat 2.
 */
using UnityEngine;

namespace Spine
{
	public enum TextureWrap {
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}
}
