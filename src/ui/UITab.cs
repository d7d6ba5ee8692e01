/*
 * Base for tab panels. Open activates the tab, runs Init only the first time, then PreOpen, and
 * fills the tab through GetContents, whose default calls SetContents at once. Close deactivates
 * the tab, then runs PostClose.
 */
using System;
using UnityEngine;

public abstract class UITab : MonoBehaviour {
	object container;
	bool initialized;

	protected virtual void Init() {
	}
	protected virtual void PreOpen() {
	}
	protected virtual void PostClose() {
	}
	protected virtual void GetContents(object seed, Action callback) {
		callback();
	}
	protected virtual void SetContents() {
	}

	public void Open(object container, object seed = null) {
		this.container = container;
		if (!initialized) {
			initialized = true;
			Init();
		}
		gameObject.SetActive(true);
		PreOpen();
		GetContents(seed, SetContents);
	}

	public void Close() {
		gameObject.SetActive(false);
		PostClose();
	}

	// The container it was opened by, else the nearest parent holding a T.
	public T GetContainer<T>() where T : class {
		// If the container the tab was opened by is of another type, the search moves on to the
		// parents. The tab's own object is not checked.
		if (container is T c) {
			return c;
		}
		for (Transform t = transform.parent; t != null; t = t.parent) {
			T found = t.GetComponent(typeof(T)) as T;
			if (found != null) {
				return found;
			}
		}
		return null;
	}
}
