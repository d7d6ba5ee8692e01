// Stand-in for the in-house framework (asset.ex): a texture cache by URL; one blank texture per URL, answered at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace asset.ex
{
	public class WebCache
	{
		public static readonly WebCache Cache = new WebCache();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void GetTexture(string url, Action<Texture> callback, int timeoutMs) {
			Texture t = null;
			if (url.IsNotEmpty() && !textures.TryGetValue(url, out t)) {
				textures[url] = t = new Texture { name = url };
			}
			callback(t);
		}
	}
}
