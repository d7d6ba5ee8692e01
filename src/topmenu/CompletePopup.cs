/// <summary>
/// Completion popup whose seed is a subtitle and a reward; the subtitle defaults to the localized
/// name of the CompleteType, and Show prints it above the dumped reward.
/// </summary>
public enum CompleteType {
	Reward,
	RewardGain,
}

public class CompletePopup : PlainPopup {
	public static void OpenComplete(CompleteType type, object reward, string subTitle = null) {
		PopupManager.Open<CompletePopup>(new object[] { subTitle ?? Message.Get(type.ToString()), reward });
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	protected override string Show(object seed) {
		object[] args = (object[])seed;
		return args[0] + "\n" + Dump(args[1]);
	}
}
