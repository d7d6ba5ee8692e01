public class ReplayPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<ReplayPopup>();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Replay"), null, null, null);
	}
}
