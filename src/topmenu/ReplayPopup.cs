/// <summary>
/// Replay popup opened without a seed, titled by the "Replay" message.
/// </summary>
public class ReplayPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<ReplayPopup>();
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Replay"), null, null, null);
	}
}
