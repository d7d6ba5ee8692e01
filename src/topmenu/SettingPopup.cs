/// <summary>
/// Settings popup that only supplies its localized title to the top menu.
/// </summary>
public class SettingPopup : PlainPopup {
	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Setting"), null, null, null);
	}
}
