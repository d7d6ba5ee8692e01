/// <summary>
/// Shows the connection reward text with the time box state: a negative timeBoxLeft shows no state,
/// one LocalTime.IsOver reports passed shows "ready", otherwise the seconds left, e.g. 90 ahead
/// gives " 90s".
/// </summary>
public class ConnectedRewardPopup : PlainPopup {
	public static void Open(ChatHistory hist) {
		PopupManager.Open<ConnectedRewardPopup>(hist);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	protected override string Show(object seed) {
		ChatHistory hist = seed as ChatHistory;
		string str = Message.Get("5518");
		if (hist != null && hist.timeBoxLeft >= 0) {
			str += LocalTime.IsOver(hist.timeBoxLeft) ? " ready" : " " + (hist.timeBoxLeft - LocalTime.Now) + "s";
		}
		return str;
	}
}
