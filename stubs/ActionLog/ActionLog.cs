// Stand-in for the publisher's action-log SDK: records and prints each action instead of sending it.
using System;
using System.Collections.Generic;

public static class ActionLog
{
	public static readonly List<string> Sent = new List<string>();

	public static void Send(string category, string action, string label, string mode, int value) {
		string line = string.Join("|", category, action, label, mode, value.ToString());
		Sent.Add(line);
		Console.WriteLine("[ActionLog] " + line);
	}
}
