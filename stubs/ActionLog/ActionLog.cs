// Stand-in for the publisher's action-log SDK: prints each action instead of sending it.
using System;

public static class ActionLog
{
	public static void Send(string category, string action, string label, string mode, int value) {
		Console.WriteLine("[ActionLog] " + string.Join("|", category, action, label, mode, value.ToString()));
	}
}
