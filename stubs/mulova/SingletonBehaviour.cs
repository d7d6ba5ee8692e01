// Stand-in for the in-house UI framework (mulova): one behaviour on its own kept object, made on first use.
using UnityEngine;

public abstract class SingletonBehaviour<T> : MonoBehaviour where T : SingletonBehaviour<T>
{
	static T inst;

	public static T Instance {
		get {
			if (inst == null) {
				inst = Player.Create<T>(typeof(T).Name);
				DontDestroyOnLoad(inst.gameObject);
			}
			return inst;
		}
	}

	void Awake() {
		if (inst == null) {
			inst = (T)this;
		}
		AwakeImpl();
	}

	void OnDestroy() {
		if ((object)inst == this) {
			inst = null;
		}
		OnDestroyImpl();
	}

	protected abstract void AwakeImpl();
	protected abstract void OnDestroyImpl();
}
