using UnityEngine;
using input.ex;

// A scene or popup that takes keys and focus changes while it is on Engine.InputListenerStack.
public interface IInputListener {
	void OnButton(KeyCode button, ButtonState state);
	void OnFocus(bool focus, object triggerObj);
}
