/*
 * Prison popup in TAB_POPUP mode; its seed is a tab number, which Show prints as "tab " followed
 * by the number.
 */
using System;

public class PrisonPopup : PlainPopup {
	public static void Open(int tab, Action<PrisonPopup> callback) {
		PopupManager.Open<PrisonPopup>(tab, callback);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.TAB_POPUP;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Prison"), null, null, null);
	}

	protected override string Show(object seed) {
		return "tab " + seed;
	}
}
