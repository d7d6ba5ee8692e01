// Opened with PopupManager.Open<SettingPopup>(); shows the build's version.
public class SettingPopup : PlainPopup {
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Setting"), null, null, null);
	}

	protected override string Show(object seed) {
		return "version " + BuildConfig.VERSION;
	}
}
