// Stand-in for the Sway analytics SDK: records events and prints every call instead of sending it.
using System;
using System.Collections.Generic;
using System.Linq;

public static class Sway
{
	public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

	public static void trackEvent(string name, Dictionary<string, string> param) {
		Dictionary<string, string> copy = param == null ? new Dictionary<string, string>() : new Dictionary<string, string>(param);
		Events.Add(new KeyValuePair<string, Dictionary<string, string>>(name, copy));
		Print("trackEvent(" + name + ", {" + string.Join(", ", copy.Select(p => p.Key + "=" + p.Value)) + "})");
	}

	public static void setUserID(string id) {
		Print("setUserID(" + id + ")");
	}

	public static void setSubUserID(string id) {
		Print("setSubUserID(" + id + ")");
	}

	public static void setIAM(string id) {
		Print("setIAM(" + id + ")");
	}

	static void Print(string line) {
		Console.WriteLine("[Sway] " + line);
	}
}
