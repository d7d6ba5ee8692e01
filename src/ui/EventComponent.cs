/*
 * Keeps a static map from event name to listeners, each taking no argument or one object, and
 * SendEvent calls them in the order they were registered. A delegate already listed under a name
 * is not added again, and null is never added, though registering null still creates the empty
 * list for that name.
 */
using System;
using System.Collections.Generic;

public static class EventComponent {
	static readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

	public static void RegisterListener(string name, Action listener) {
		Add(name, listener);
	}

	public static void RegisterListener(string name, Action<object> listener) {
		Add(name, listener);
	}

	public static void DeregisterListener(string name, Action listener) {
		Remove(name, listener);
	}

	public static void DeregisterListener(string name, Action<object> listener) {
		Remove(name, listener);
	}

	public static void SendEvent(string name, object data = null) {
		List<Delegate> list;
		if (!listeners.TryGetValue(name, out list)) {
			return;
		}
		// Looping over a copy lets a listener register or deregister during the send. A listener
		// whose target is a destroyed Unity object is removed instead of called.
		foreach (Delegate d in list.ToArray()) {
			if (d.Target is UnityEngine.Object o && !o) {
				list.Remove(d);
			} else if (d is Action a) {
				a();
			} else {
				((Action<object>)d)(data);
			}
		}
	}

	static void Add(string name, Delegate d) {
		List<Delegate> list;
		if (!listeners.TryGetValue(name, out list)) {
			listeners[name] = list = new List<Delegate>();
		}
		if (d != null && !list.Contains(d)) {
			list.Add(d);
		}
	}

	static void Remove(string name, Delegate d) {
		List<Delegate> list;
		if (listeners.TryGetValue(name, out list)) {
			list.Remove(d);
		}
	}
}
