/*
 * Both entry points open MenuPopup with ready-made text as the seed; ShowNotice can prepend the
 * menu text and runs onClosed from the popup callback.
 */
using System;
using config.ex;
using com.evlalix.network;

// lord, planet and provider; for notices the setting's notice banners
public class MenuPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<MenuPopup>(MenuText(), null);
	}

	public static void ShowNotice(bool withMenu, Action onClosed) {
		string notice = Dump(Net.Instance.GetSetting().Url_setting.Notice_banners);
		PopupManager.Open<MenuPopup>(withMenu ? MenuText() + "\n" + notice : notice, p => onClosed.Call());
	}

	private static string MenuText() {
		MsgLord lord = Net.Instance.GetLord();
		// A null lord leaves the first line empty; e.g. saved server 3 named Mars and a linked
		// GUEST provider give the lines "3. Mars" and "GUEST (linked)".
		return string.Format("{0}\n{1}. {2}\n{3}{4}", lord != null ? lord.Name : string.Empty,
			GamePrefs.GetString(PrefId.SERVER_NO, string.Empty), GamePrefs.GetString(PrefId.SERVER_NAME, string.Empty),
			DPLEx.GetProvider(), DPL.Core.AccountInfo.IsLinked(DPLEx.GetProvider()) ? " (linked)" : string.Empty);
	}
}
