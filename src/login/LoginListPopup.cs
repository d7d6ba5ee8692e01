/*
 * Base for popups that list strings as buttons: subclasses give the button prefix, the items drawn
 * from the seed, and what picking does. Show reuses buttons bound by earlier calls, hides the
 * extras and writes each label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// items as buttons PREFIX_0, PREFIX_1 ...; a tap picks one and closes
public abstract class LoginListPopup : PlainPopup {
	private int made;

	protected abstract string Prefix();
	protected abstract List<string> Items(object seed);
	protected abstract void Pick(int index);

	protected override string Show(object seed) {
		List<string> items = Items(seed);
		// made counts buttons already bound, so each button gets its callback once; e.g. showing 3
		// items then 2 binds buttons 0 to 2 once and hides button 2.
		for (int i = 0; i < Math.Max(made, items.Count); i++) {
			// A per-iteration copy, so each delegate picks its own index rather than the loop's
			// final value.
			int index = i;
			string name = Prefix() + "_" + i;
			if (i >= made) {
				Window.SetCallback(name, delegate {
					Pick(index);
					Close();
				});
			}
			UIButton button = Window.GetButton(name);
			button.SetActiveEx(i < items.Count);
			UILabel label = button.GetComponent<UILabel>();
			if (!label) {
				label = button.gameObject.AddComponent<UILabel>();
			}
			label.text = items.Get(i);
		}
		made = Math.Max(made, items.Count);
		return string.Join("\n", items);
	}
}
