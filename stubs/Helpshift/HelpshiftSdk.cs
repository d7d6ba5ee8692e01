// Stand-in for the Helpshift support SDK: keeps the user identifier it is given and prints it.
using System;

namespace Helpshift
{
	public static class HelpshiftSdk
	{
		public static string UserIdentifier { get; private set; }

		public static void setUserIdentifier(string id) {
			UserIdentifier = id;
			Console.WriteLine("[Helpshift] user identifier " + id);
		}
	}
}
