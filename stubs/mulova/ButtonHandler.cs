// Stand-in for the in-house UI framework (mulova): routes taps on named child buttons to callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

public class ButtonHandler : MonoBehaviour
{
	readonly Dictionary<string, Action> callbacks = new Dictionary<string, Action>();
	readonly Dictionary<string, UIButton> buttons = new Dictionary<string, UIButton>();
	readonly HashSet<UIButton> hooked = new HashSet<UIButton>();

	public void InitButtons() {
		buttons.Clear();
		foreach (UIButton b in GetComponentsInChildren<UIButton>(true)) {
			if (!buttons.ContainsKey(b.name)) {
				buttons[b.name] = b;
				Hook(b);
			}
		}
	}

	// a blank child button is made when none has the name
	public UIButton GetButton(string name) {
		UIButton b;
		if (buttons.TryGetValue(name, out b) && b) {
			return b;
		}
		b = Array.Find(GetComponentsInChildren<UIButton>(true), x => x.name == name);
		if (!b) {
			b = Player.Create<UIButton>(name, transform);
		}
		buttons[name] = b;
		Hook(b);
		return b;
	}

	public void SetCallback(string buttonName, Action cb) {
		callbacks[buttonName] = cb;
		GetButton(buttonName);
	}

	void Hook(UIButton b) {
		if (!hooked.Add(b)) {
			return;
		}
		string key = b.name;
		b.onClick.Add(() => {
			Action cb;
			if (enabled && callbacks.TryGetValue(key, out cb) && cb != null) {
				cb();
			}
		});
	}
}
