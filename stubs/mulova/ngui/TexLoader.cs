// Stand-in for the in-house UI framework (mulova.ngui): loads a texture by URL into its UITexture.
using UnityEngine;

namespace mulova.ngui
{
	public class TexLoader : MonoBehaviour
	{
		static readonly Texture defaultThumb = new Texture { name = "default_thumb" };
		public UITexture Target;

		public void Load(string url) {
			if (url.IsEmpty()) {
				Clear();
			} else {
				global::asset.ex.WebCache.Cache.GetTexture(url, t => Target.mainTexture = t, 20000);
			}
		}

		public void Clear() {
			Target.mainTexture = null;
		}

		public void SetDefaultThumb() {
			Target.mainTexture = defaultThumb;
		}
	}
}
