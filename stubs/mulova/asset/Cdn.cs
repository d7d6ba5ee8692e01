// Stand-in for the in-house framework (mulova.asset): the CDN address assets are fetched from.
using System;

namespace mulova.asset
{
	public static class Cdn
	{
		public static string Server { get; private set; }

		public static void SetCdnServer(string address) {
			if (!Uri.TryCreate(address, UriKind.Absolute, out Uri uri) || !uri.Scheme.StartsWith("http")) {
				throw new ArgumentException("Not a CDN URL: " + address);
			}
			Server = address;
		}
	}
}
