/*
 * Base MonoBehaviour for popups on the shared input stack. Open runs Init once, unfocuses and
 * layers over the current top, and pushes itself. It then loads contents asynchronously through
 * GetContents before SetContents, SetContentsLazy and PostOpen run. Close reverses this and runs
 * the stored callback once, then refocuses the popup below only if that popup is still on top.
 * Subclasses override the empty hooks, and releasing Escape calls CloseButton.
 */
using System;
using UnityEngine;
using input.ex;
using mulova.log;

[RequireComponent(typeof(UIWindow))]
public abstract class PopupBase : MonoBehaviour, IInputListener {
	public static readonly Loggerx log = LogManager.GetLogger(typeof(PopupBase));
	public TopMenuInfo top_info;
	UIWindow window;
	bool initialized;
	bool open;
	Action<PopupBase> closeCallback;

	public UIWindow Window {
		get { return window ?? (window = GetComponent<UIWindow>()); }
	}

	protected virtual void Init(UIWindow window) {
	}
	protected virtual void PreOpen() {
	}
	protected virtual void PostOpen() {
	}
	protected virtual void PreClose() {
	}
	protected virtual void PostClose() {
	}
	protected virtual void GetContents(object seed, Action callback) {
		callback();
	}
	protected virtual void SetContents() {
	}
	protected virtual void SetContentsLazy() {
	}
	protected virtual void OnFocusImpl(bool focus, object triggerObj) {
	}

	public virtual TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	internal void Open(object seed, Action<PopupBase> callback) {
		if (!initialized) {
			initialized = true;
			Init(Window);
		}
		InputListenerStack stack = Engine.InputListenerStack;
		// Removing itself first means that when a popup already on the stack is reopened, the
		// listener read as below is the one beneath it, never itself.
		stack.Remove(this);
		IInputListener below = stack.GetStackTop();
		open = true;
		closeCallback = callback;
		// Resetting clicked keeps a tap from an earlier opening from being read by
		// GetClickedButton.
		Window.clicked = string.Empty;
		gameObject.SetActive(true);
		if (below is PopupBase p) {
			SetPanelBase(p.Window.Panel);
		}
		if (below != null) {
			below.OnFocus(false, this);
		}
		stack.Push(this);
		PreOpen();
		EventComponent.SendEvent("popup.open_start");
		GetContents(seed, delegate {
			// If the popup was closed before its contents arrived, the remaining steps and the top
			// menu event are skipped.
			if (!open) {
				return;
			}
			SetContents();
			SetContentsLazy();
			PostOpen();
			EventComponent.SendEvent("topmenu.info", top_info);
		});
	}

	public void Close() {
		if (!open) {
			return;
		}
		open = false;
		PreClose();
		InputListenerStack stack = Engine.InputListenerStack;
		stack.Remove(this);
		gameObject.SetActive(false);
		PostClose();
		EventComponent.SendEvent("popup.closed");
		IInputListener below = stack.GetStackTop();
		// The callback is cleared before it is called. If the callback reopens this popup and
		// stores a new callback, that new one then survives.
		Action<PopupBase> cb = closeCallback;
		closeCallback = null;
		cb.Call(this);
		// a popup opened by the callback has already taken the focus
		if (below != null && ReferenceEquals(below, stack.GetStackTop())) {
			below.OnFocus(true, this);
		}
	}

	// the back button and the back key
	public virtual void CloseButton() {
		Close();
	}

	public UIButton GetButton(string name) {
		return Window.GetButton(name);
	}

	public string GetClickedButton() {
		return Window.clicked;
	}

	public void SetPanelBase(UIPanel panel) {
		Window.Panel.SetLayerOver(panel);
	}

	// dropped by EventComponent once this popup is destroyed
	protected void RegisterEvent(string name, Action listener) {
		EventComponent.RegisterListener(name, listener);
	}

	public void OnButton(KeyCode button, ButtonState state) {
		if (button == KeyCode.Escape && state == ButtonState.Release) {
			CloseButton();
		}
	}

	public void OnFocus(bool focus, object triggerObj) {
		// an uncovered popup puts its title back on the bar
		if (focus) {
			EventComponent.SendEvent("topmenu.info", top_info);
		}
		OnFocusImpl(focus, triggerObj);
	}
}
