/// <summary>
/// Quest popup that opens on the regular tab unless given another; the tab name is the subtitle's
/// message key, with "tooltip_quest" and "quest" passed to TopMenuInfo.
/// </summary>
public class QuestPopup : PlainPopup {
	public const string REGULAR_TAB = "regular_tab";

	public static void Open() {
		Open(REGULAR_TAB);
	}

	public static void Open(string tab) {
		PopupManager.Open<QuestPopup>(tab);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.TAB_POPUP;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Quest"), Message.Get((string)seed), "tooltip_quest", "quest");
	}
}
