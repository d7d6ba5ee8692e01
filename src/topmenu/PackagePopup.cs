// A package offered from the left grid.
public class PackagePopup : PlainPopup {
	public static void Open(MsgPackPopup package) {
		PopupManager.Open<PackagePopup>(package);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}
