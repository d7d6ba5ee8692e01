using System;

// A popup that shows a title and a text with an OK button; the seed is { title, text, ok label }.
public abstract class TextPopup : PopupBase {
	public const string OK_BUTTON = "ok_button";
	public UILabel title;
	public UILabel text;
	public UILabel okLabel;
	string[] shown;

	protected static void Show<T>(string title, string text, string ok, Action<T> callback) where T : TextPopup {
		PopupManager.Open<T>(new[] { title, text, ok }, callback);
	}

	protected override void Init(UIWindow window) {
		window.SetCallback(OK_BUTTON, Close);
	}

	protected override void GetContents(object seed, Action callback) {
		shown = (string[])seed;
		callback();
	}

	protected override void SetContents() {
		title.text = shown[0] ?? string.Empty;
		text.text = shown[1] ?? string.Empty;
		okLabel.text = shown[2] ?? "OK";
	}

	public bool IsOk() {
		return GetClickedButton() == OK_BUTTON;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}
