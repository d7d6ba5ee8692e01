// Stand-in for the AppsFlyer attribution SDK: prints the customer user id it is given.
using System;

public static class AppsFlyer
{
	public static void setCustomerUserID(string id) {
		Console.WriteLine("[AppsFlyer] customer user id " + id);
	}
}
