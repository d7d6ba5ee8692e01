/// <summary>
/// Booster and fever popup that keeps the top menu in STAY mode.
/// </summary>
public class BoosterFeverPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<BoosterFeverPopup>();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}
