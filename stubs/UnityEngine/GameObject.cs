// Stand-in for the Unity engine (UnityEngine): a scene object holding a transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;

		public GameObject(string name = "New Game Object") {
			this.name = name;
			AddComponent(typeof(Transform));
			Player.roots.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			if (active != value) {
				active = value;
				Player.SyncTree(this);
			}
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b) {
				Player.Sync(b);
			}
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T t) {
					return t;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponentInChildren<T>(bool includeInactive = false) {
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
			List<T> list = new List<T>();
			if (includeInactive || activeInHierarchy) {
				Collect(list, includeInactive);
			}
			return list.ToArray();
		}

		void Collect<T>(List<T> list, bool includeInactive) {
			foreach (Component c in components) {
				if (c is T t) {
					list.Add(t);
				}
			}
			foreach (Transform child in transform.children) {
				if (includeInactive || child.gameObject.activeSelf) {
					child.gameObject.Collect(list, includeInactive);
				}
			}
		}
	}
}
