/*
 * Tooltip panel showing a localized help text over a given panel; Init hides it and forgets the
 * name, so GetPanel returns null until Load sets one.
 */
using UnityEngine;

public class TooltipHelpLoader : MonoBehaviour {
	public UIPanel panel;
	public UILabel label;
	private string loaded;

	public void Init() {
		loaded = null;
		label.text = string.Empty;
		panel.SetActiveEx(false);
	}

	public void Load(string name, UIPanel over) {
		loaded = name;
		label.text = Message.Get(name);
		panel.SetActiveEx(true);
		SetLayer(over);
	}

	public UIPanel GetPanel() {
		return loaded != null ? panel : null;
	}

	public void SetLayer(UIPanel below) {
		panel.SetLayerOver(below);
	}
}
