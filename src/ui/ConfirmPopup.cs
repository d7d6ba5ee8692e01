/*
 * Confirm popup on TextPopup: OpenMessage localizes the message while OpenRaw passes the text
 * unchanged, and Init adds a cancel button that closes it after the base setup.
 */
using System;

public class ConfirmPopup : TextPopup {
	public const string CANCEL_BUTTON = "cancel_button";

	// msg: a message key or the text itself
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
