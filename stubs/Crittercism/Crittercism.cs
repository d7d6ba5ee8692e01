// Stand-in for the Crittercism crash-report SDK: prints the user name and metadata it is given.
using System;

public static class Crittercism
{
	public static void SetUsername(string name) {
		Console.WriteLine("[Crittercism] username " + name);
	}

	public static void SetValue(string key, string value) {
		Console.WriteLine("[Crittercism] " + key + " = " + value);
	}
}
