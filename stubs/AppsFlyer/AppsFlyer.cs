// Stand-in for the AppsFlyer attribution SDK: keeps the customer user id it is given and prints it.
using System;

public static class AppsFlyer
{
	public static string CustomerUserId { get; private set; }

	public static void setCustomerUserID(string id) {
		CustomerUserId = id;
		Console.WriteLine("[AppsFlyer] customer user id " + id);
	}
}
