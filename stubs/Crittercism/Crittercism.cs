// Stand-in for the Crittercism crash-report SDK: keeps the user name and metadata it is given and prints them.
using System;
using System.Collections.Generic;

public static class Crittercism
{
	public static string Username { get; private set; }
	public static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

	public static void SetUsername(string name) {
		Username = name;
		Console.WriteLine("[Crittercism] username " + name);
	}

	public static void SetValue(string key, string value) {
		Values[key] = value;
		Console.WriteLine("[Crittercism] " + key + " = " + value);
	}
}
