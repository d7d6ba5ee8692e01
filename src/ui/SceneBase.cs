using UnityEngine;
using input.ex;
using mulova.log;

// The bottom input listener; hands the back key to the top one.
[RequireComponent(typeof(ButtonHandler))]
public abstract class SceneBase : MonoBehaviour, IInputListener {
	public static readonly Loggerx log = LogManager.GetLogger(typeof(SceneBase));
	int escapeFrame = -1;
	bool initialized;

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

	void Start() {
		if (!initialized) {
			initialized = true;
			Init(buttonHandler);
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
		// once a frame, and not while waiting for the server
		if (Input.GetKeyUp(KeyCode.Escape) && escapeFrame != Time.frameCount && !NetSyncBlocker.IsBlocking()) {
			escapeFrame = Time.frameCount;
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
