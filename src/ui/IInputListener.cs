/*
 * Contract for the objects on the input stack: they receive button presses and focus changes.
 */
using UnityEngine;
using input.ex;

public interface IInputListener {
	void OnButton(KeyCode button, ButtonState state);
	void OnFocus(bool focus, object triggerObj);
}
