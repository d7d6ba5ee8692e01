/*
 * Passes the title, text, OK label and callback straight to TextPopup's Show.
 */
using System;

public class MessagePopup : TextPopup {
	public static void Open(string title, string text, string ok, Action<MessagePopup> callback) {
		Show(title, text, ok, callback);
	}
}
