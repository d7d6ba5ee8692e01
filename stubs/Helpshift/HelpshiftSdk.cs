// Stand-in for the Helpshift support SDK: prints the user identifier it is given.
using System;

namespace Helpshift
{
	public static class HelpshiftSdk
	{
		public static void setUserIdentifier(string id) {
			Console.WriteLine("[Helpshift] user identifier " + id);
		}
	}
}
