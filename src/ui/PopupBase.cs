using System;
using System.Collections.Generic;
using UnityEngine;
using input.ex;
using mulova.log;

// A popup: made once per type by PopupManager and reused; active and on the input stack while open.
[RequireComponent(typeof(UIWindow))]
public abstract class PopupBase : MonoBehaviour, IInputListener {
	public static readonly Loggerx log = LogManager.GetLogger(typeof(PopupBase));
	public TopMenuInfo top_info;
	UIWindow window;
	bool initialized;
	bool open;
	Action<PopupBase> closeCallback;
	readonly List<KeyValuePair<string, Delegate>> events = new List<KeyValuePair<string, Delegate>>();

	public UIWindow Window {
		get {
			if (window == null) {
				window = GetComponent<UIWindow>();
			}
			return window;
		}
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
		stack.Remove(this);
		IInputListener below = stack.GetStackTop();
		open = true;
		closeCallback = callback;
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
		Action<PopupBase> cb = closeCallback;
		closeCallback = null;
		cb.Call(this);
		// a popup opened by the callback has already taken the focus
		if (below != null && ReferenceEquals(below, stack.GetStackTop())) {
			below.OnFocus(true, this);
		}
	}

	// What the back button and the back key do.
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
		if (panel != null) {
			Window.Panel.depth = panel.depth + 1;
		}
	}

	protected void RegisterEvent(string name, Action listener) {
		EventComponent.RegisterListener(name, listener);
		events.Add(new KeyValuePair<string, Delegate>(name, listener));
	}

	protected void RegisterEvent(string name, Action<object> listener) {
		EventComponent.RegisterListener(name, listener);
		events.Add(new KeyValuePair<string, Delegate>(name, listener));
	}

	public void OnButton(KeyCode button, ButtonState state) {
		if (button == KeyCode.Escape && state == ButtonState.Release) {
			CloseButton();
		}
	}

	public void OnFocus(bool focus, object triggerObj) {
		OnFocusImpl(focus, triggerObj);
	}

	void OnDestroy() {
		foreach (var e in events) {
			if (e.Value is Action a) {
				EventComponent.DeregisterListener(e.Key, a);
			} else {
				EventComponent.DeregisterListener(e.Key, (Action<object>)e.Value);
			}
		}
		events.Clear();
		open = false;
		Engine.InputListenerStack.Remove(this);
	}
}
