/// <summary>
/// Friend popup opened with no seed, titled by the "Friend" message.
/// </summary>
public class FacebookFriendPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<FacebookFriendPopup>();
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Friend"), null, null, null);
	}
}
