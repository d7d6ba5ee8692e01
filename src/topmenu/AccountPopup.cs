/*
 * Tabbed account popup: Info titles it and uses the tab's name as the subtitle's message key, and
 * Show writes the lord's resources or morale for that tab.
 */
using com.evlalix.network;

public enum AccountPopupTab {
	resource_tab,
	morale_tab,
}

public class AccountPopup : PlainPopup {
	public static void Open(AccountPopupTab tab) {
		PopupManager.Open<AccountPopup>(tab);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.TAB_POPUP_RES;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Account"), Message.Get(seed.ToString()), null, null);
	}

	protected override string Show(object seed) {
		MsgLord lord = Net.Instance.GetLord();
		if (lord == null) {
			// With no lord loaded only the tab name is shown.
			return seed.ToString();
		}
		if ((AccountPopupTab)seed == AccountPopupTab.resource_tab) {
			return string.Format("{0}\ngold {1}\nfood {2}\nrune {3}", lord.Name, lord.Gold, lord.Food, lord.Rune);
		}
		// The morale tab adds "peace" while the lord's peace timer has not run out.
		return string.Format("{0}\nmorale {1}\n{2}", lord.Name, lord.Morale, lord.GetPeaceTimer().IsOver() ? "" : "peace");
	}
}
