/// <summary>
/// Attendance popup with a localized title and no subtitle, tooltip or extra info.
/// </summary>
public class AttendancePopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<AttendancePopup>();
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Attendance"), null, null, null);
	}
}
