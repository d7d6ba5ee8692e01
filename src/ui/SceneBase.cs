using System.Collections;
using UnityEngine;
using input.ex;
using mulova.log;

// The bottom input listener; hands the back key to the top one.
[RequireComponent(typeof(ButtonHandler))]
public abstract class SceneBase : MonoBehaviour, IInputListener {
	public static readonly Loggerx log = LogManager.GetLogger(typeof(SceneBase));

	public ButtonHandler buttonHandler { get; private set; }

	protected abstract void Init(ButtonHandler buttonHandler);
	protected virtual void OnEnableImpl() {
	}
	protected virtual void OnDisableImpl() {
	}
	protected virtual void OnButtonImpl(KeyCode button, ButtonState state) {
	}
	protected virtual void OnFocusImpl(bool focus, object triggerObj) {
	}

	public UIButton GetButton(string name) {
		return buttonHandler.GetButton(name);
	}

	void Awake() {
		buttonHandler = GetComponent<ButtonHandler>();
	}

	IEnumerator Start() {
		Init(buttonHandler);
		// a new scene's top menu learns the time box from the chat refresh, once it has set itself up
		yield return null;
		if (com.evlalix.network.Net.Instance.GetLord() != null) {
			com.evlalix.network.Net.Instance.RefreshChat();
		}
	}

	void OnEnable() {
		Engine.InputListenerStack.PushBottom(this);
		OnEnableImpl();
	}

	void OnDisable() {
		Engine.InputListenerStack.Remove(this);
		OnDisableImpl();
	}

	void Update() {
		// not while waiting for the server
		if (Input.GetKeyUp(KeyCode.Escape) && !NetSyncBlocker.IsBlocking()) {
			IInputListener top = Engine.InputListenerStack.GetStackTop();
			if (top != null) {
				top.OnButton(KeyCode.Escape, ButtonState.Release);
			}
		}
	}

	public void OnButton(KeyCode button, ButtonState state) {
		OnButtonImpl(button, state);
	}

	public void OnFocus(bool focus, object triggerObj) {
		OnFocusImpl(focus, triggerObj);
	}
}
