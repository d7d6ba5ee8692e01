// Stand-in for the in-house UI framework (mulova.ngui): loads a texture by URL into its UITexture.
using UnityEngine;

namespace mulova.ngui
{
	public class TexLoader : MonoBehaviour
	{
		static Texture defaultThumb;
		public UITexture Target;
		string url;

		void Awake() {
			if (Target == null) {
				Target = GetComponent<UITexture>() ?? gameObject.AddComponent<UITexture>();
			}
		}

		public void Load(string url) {
			this.url = url;
			if (url.IsEmpty()) {
				Clear();
				return;
			}
			global::asset.ex.WebCache.Cache.GetTexture(url, t => {
				// a later Load or Clear wins over an older answer
				if (this.url != url) {
					return;
				}
				if (t == null) {
					SetDefaultThumb();
				} else {
					Target.mainTexture = t;
				}
			}, 20000);
		}

		public void Clear() {
			url = null;
			Target.mainTexture = null;
		}

		public void SetDefaultThumb() {
			if (defaultThumb == null) {
				defaultThumb = new Texture2D(1, 1) { name = "default_thumb" };
			}
			Target.mainTexture = defaultThumb;
		}
	}
}
