/*
 * Keeps the name of the last tapped button in clicked, whether the tap came through SetCallback or
 * through a button fetched by GetButton.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// remembers the last button tapped
[RequireComponent(typeof(ButtonHandler))]
public class UIWindow : MonoBehaviour {
	public UIPanel Panel;
	internal string clicked = string.Empty;
	readonly HashSet<UIButton> watched = new HashSet<UIButton>();

	public void SetCallback(string button, Action cb) {
		GetComponent<ButtonHandler>().SetCallback(button, delegate {
			// The name is stored before the callback runs, so the callback can read it.
			clicked = button;
			cb.Call();
		});
	}

	public UIButton GetButton(string name) {
		UIButton b = GetComponent<ButtonHandler>().GetButton(name);
		// The set gives each button this handler only once, however often it is fetched. Inserting
		// at index 0 stores the name before the button's other click handlers run.
		if (watched.Add(b)) {
			b.onClick.Insert(0, () => clicked = name);
		}
		return b;
	}
}
