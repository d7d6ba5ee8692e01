/// <summary>
/// Shop tabs and the shop popup in SHOP mode; the tab's name is the subtitle's message key, with
/// "shop" as the last argument.
/// </summary>
public enum ShopPopupTabs {
	CARD,
	RUNE,
}

public class ShopPopup : PlainPopup {
	public static void Open(ShopPopupTabs tab) {
		PopupManager.Open<ShopPopup>(tab);
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.SHOP;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Shop"), Message.Get(seed.ToString()), null, "shop");
	}
}
