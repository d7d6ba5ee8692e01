// Stand-in for the Tapjoy SDK (TapjoyUnity): records and prints every call instead of sending it.
using System;
using System.Collections.Generic;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		// the plugin connects by itself at start; the connection is up from the first frame on
		public static bool IsConnected { get { return UnityEngine.Time.time > 0; } }
		public static readonly List<string> Sent = new List<string>();

		public static void TrackEvent(string category, string name, string parameter1, string parameter2, long value) {
			Record("TrackEvent", category, name, parameter1, parameter2, value);
		}

		public static void TrackEvent(string category, string name, long value) {
			Record("TrackEvent", category, name, value);
		}

		public static void SetUserLevel(int level) {
			Record("SetUserLevel", level);
		}

		public static void SetUserID(string id) {
			Record("SetUserID", id);
		}

		public static void TrackPurchase(string productId, string currencyCode, double price, string campaignId) {
			Record("TrackPurchase", productId, currencyCode, price, campaignId);
		}

		public static void SetUserCohortVariable(int index, string value) {
			Record("SetUserCohortVariable", index, value);
		}

		static void Record(string call, params object[] args) {
			string line = call + "(" + string.Join(", ", args) + ")";
			Sent.Add(line);
			Console.WriteLine("[Tapjoy] " + line);
		}
	}
}
