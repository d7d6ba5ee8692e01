// Stand-in for the Sway analytics SDK: records and prints every call instead of sending it.
using System;
using System.Collections.Generic;
using System.Linq;

public static class Sway
{
	public static readonly List<string> Sent = new List<string>();
	public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

	public static void trackEvent(string name, Dictionary<string, string> param) {
		Dictionary<string, string> copy = param == null ? new Dictionary<string, string>() : new Dictionary<string, string>(param);
		Events.Add(new KeyValuePair<string, Dictionary<string, string>>(name, copy));
		Record("trackEvent(" + name + ", {" + string.Join(", ", copy.Select(p => p.Key + "=" + p.Value)) + "})");
	}

	public static void setUserID(string id) {
		Record("setUserID(" + id + ")");
	}

	public static void setSubUserID(string id) {
		Record("setSubUserID(" + id + ")");
	}

	public static void setIAM(string id) {
		Record("setIAM(" + id + ")");
	}

	static void Record(string line) {
		Sent.Add(line);
		Console.WriteLine("[Sway] " + line);
	}
}
