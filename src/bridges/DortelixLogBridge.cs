/// <summary>
/// Forwards an action log to ActionLog.Send and turns a null label into an empty string.
/// </summary>
public static class DortelixLogBridge
{
	public static void SendActionLog(string category, string action, string label, string mode, int value) {
		ActionLog.Send(category, action, label ?? string.Empty, mode, value);
	}
}
