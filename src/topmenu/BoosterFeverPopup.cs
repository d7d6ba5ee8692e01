using com.evlalix.network;

public class BoosterFeverPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<BoosterFeverPopup>();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	protected override string Show(object seed) {
		MsgLord lord = Net.Instance.GetLord();
		return string.Format("booster {0}\n{1}\nfever {2}\n{3}", lord.Boosters.Count, Dump(lord.Boosters), lord.Alert.Fevers.Count, Dump(lord.Alert.Fevers));
	}
}
