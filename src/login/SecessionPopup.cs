/*
 * Fixed withdrawal message; Init binds ok_button to close the popup first and then call
 * SystemMenu.QuitGame.
 */
using System;

// login error EC_0133; OK quits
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
