using System;
using System.Collections.Generic;
using UnityEngine;

// A popup's window: its panel and its named buttons; remembers the last button tapped.
[RequireComponent(typeof(ButtonHandler))]
public class UIWindow : MonoBehaviour {
	public UIPanel Panel;
	internal string clicked = string.Empty;
	ButtonHandler handler;
	readonly HashSet<UIButton> watched = new HashSet<UIButton>();

	void Awake() {
		if (Panel == null) {
			Panel = gameObject.AddComponent<UIPanel>();
		}
	}

	ButtonHandler Handler {
		get {
			if (handler == null) {
				handler = GetComponent<ButtonHandler>() ?? gameObject.AddComponent<ButtonHandler>();
			}
			return handler;
		}
	}

	public void SetCallback(string button, Action cb) {
		Handler.SetCallback(button, delegate {
			clicked = button;
			cb.Call();
		});
	}

	public UIButton GetButton(string name) {
		UIButton b = Handler.GetButton(name);
		if (watched.Add(b)) {
			b.onClick.Insert(0, () => clicked = name);
		}
		return b;
	}
}
