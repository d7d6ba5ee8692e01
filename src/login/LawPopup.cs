/*
 * Terms popup opened with its text as the seed; Init binds agree_button to set the flag first and
 * then close.
 */
using System;

// the agree button records the advertising agreement
public class LawPopup : PlainPopup {
	public static void Open(Action<LawPopup> callback) {
		PopupManager.Open<LawPopup>("Terms of service, privacy policy and advertising: agree to continue.", callback);
	}

	protected override void Init(UIWindow window) {
		window.SetCallback("agree_button", delegate {
			DPL.Core.AdvertiseAgreement = true;
			Close();
		});
	}
}
