// Stand-in for the in-house framework (mulova.asset): the CDN address assets are fetched from.
using System;

namespace mulova.asset
{
	public static class Cdn
	{
		public static string Server { get; private set; }

		// Only an absolute http(s) URL is taken.
		public static void SetCdnServer(string address) {
			Uri uri;
			if (!Uri.TryCreate(address, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)) {
				throw new ArgumentException("Not a CDN URL: " + address);
			}
			Server = address;
		}
	}
}
