using System;

// OK or cancel; the callback reads IsOk() / GetClickedButton().
public class ConfirmPopup : TextPopup {
	public const string CANCEL_BUTTON = "cancel_button";

	// msg is a message key or, when the table lacks it, the text itself.
	public static void OpenMessage(string title, string msg, string ok, Action<ConfirmPopup> callback) {
		Show(title, Message.Get(msg), ok, callback);
	}

	public static void OpenRaw(string title, string text, string ok, Action<ConfirmPopup> callback) {
		Show(title, text, ok, callback);
	}

	protected override void Init(UIWindow window) {
		base.Init(window);
		window.SetCallback(CANCEL_BUTTON, Close);
	}
}
