public class AttendancePopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<AttendancePopup>();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Attendance"), null, null, null);
	}
}
