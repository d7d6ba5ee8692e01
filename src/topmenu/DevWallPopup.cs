/// <summary>
/// Building popup in DEV mode; the building id is both the title's message key and the last
/// TopMenuInfo argument.
/// </summary>
public class DevWallPopup : PlainPopup {
	public static void Open(string buildingId) {
		PopupManager.Open<DevWallPopup>(buildingId);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.DEV;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get((string)seed), null, null, seed);
	}
}
