/*
 * Show<T> packs the title, text and OK label into the string array that PopupManager opens with,
 * and PlainPopup's SetContents hands it back to Show(seed), which fills both labels and returns
 * the text for the body label.
 */
using System;

// A title, a text and an OK button; the seed is { title, text, ok label }.
public abstract class TextPopup : PlainPopup {
	public const string OK_BUTTON = "ok_button";
	public UILabel title;
	public UILabel okLabel;

	protected static void Show<T>(string title, string text, string ok, Action<T> callback) where T : TextPopup {
		PopupManager.Open<T>(new[] { title, text, ok }, callback);
	}

	protected override void Init(UIWindow window) {
		window.SetCallback(OK_BUTTON, Close);
	}

	protected override string Show(object seed) {
		// Needs the three-item array that Show<T> builds; any other seed throws.
		string[] shown = (string[])seed;
		title.text = shown[0] ?? string.Empty;
		okLabel.text = shown[2] ?? "OK";
		return shown[1] ?? string.Empty;
	}

	public bool IsOk() {
		return GetClickedButton() == OK_BUTTON;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}
