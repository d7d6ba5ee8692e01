using System;

// Tells that the account was withdrawn (login error EC_0133); its OK button quits the game.
public class SecessionPopup : PlainPopup {
	public static void Open(Action<SecessionPopup> callback) {
		PopupManager.Open<SecessionPopup>("This account has been withdrawn.", callback);
	}

	protected override void Init(UIWindow window) {
		window.SetCallback("ok_button", delegate {
			Close();
			SystemMenu.QuitGame();
		});
	}
}
