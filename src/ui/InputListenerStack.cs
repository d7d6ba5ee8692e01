/*
 * An ordered listener list in which the last entry holds input focus. Pushing an entry that is
 * already present moves it instead of duplicating it.
 */
using System.Collections.Generic;

public class InputListenerStack {
	readonly List<IInputListener> list = new List<IInputListener>();

	public void Push(IInputListener l) {
		Remove(l);
		list.Add(l);
	}

	public void PushBottom(IInputListener l) {
		Remove(l);
		list.Insert(0, l);
	}

	public void Remove(IInputListener l) {
		list.RemoveAll(x => ReferenceEquals(x, l));
	}

	public IInputListener GetStackTop() {
		// listeners destroyed with their scene drop out
		list.RemoveAll(x => x is UnityEngine.Object o && !o);
		return list.Count > 0 ? list[list.Count - 1] : null;
	}
}
