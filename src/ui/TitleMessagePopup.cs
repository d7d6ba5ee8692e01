/*
 * Opens a text popup with a title, a body and a fixed OK label.
 */
using System;

public class TitleMessagePopup : TextPopup {
	public static void OpenTitleMessagePopup(string title, string text, Action<TitleMessagePopup> callback) {
		Show(title, text, "OK", callback);
	}
}
