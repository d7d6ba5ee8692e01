// Stand-in for the Unity engine (UnityEngine): the player loop that a host drives - blank prefabs, frames, keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static int building;
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static HashSet<KeyCode> pending = new HashSet<KeyCode>(), current = new HashSet<KeyCode>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		public static readonly List<Exception> Errors = new List<Exception>();

		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Roots { get { return roots.ToArray(); } }

		public static string PathOf(Transform t) {
			return (object)t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		// by full path or a unique end of it; among several, the active ones
		public static List<T> Find<T>(string path) where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject go in roots.ToArray()) {
				found.AddRange(Array.FindAll(go.GetComponentsInChildren<T>(true), c => PathOf(c.transform) == path || PathOf(c.transform).EndsWith("/" + path)));
			}
			List<T> active = found.FindAll(c => c.gameObject.activeInHierarchy);
			return found.Count > 1 && active.Count > 0 ? active : found;
		}

		public static T Create<T>(string name = null, Transform parent = null) where T : Component {
			return (T)Create(typeof(T), name, parent);
		}

		public static Component Create(Type type, string name = null, Transform parent = null) {
			Component c;
			building++;
			try {
				GameObject go = new GameObject(name ?? type.Name);
				go.transform.SetParent(parent);
				c = Build(go, type, new List<Type>());
			} finally {
				building--;
			}
			SyncTree(c.gameObject);
			return c;
		}

		static Component Build(GameObject go, Type type, List<Type> filling) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (go.GetComponent(r.type) == null) {
					Build(go, r.type, filling);
				}
			}
			Component c = go.AddComponent(type);
			filling.Add(type);
			// Unity leaves an unassigned reference field null. This stub instead gives each null
			// public or SerializeField field of GameObject or concrete component type a new child
			// object, and gives each such array seven of them.
			for (Type t = type; t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || !f.IsPublic && !f.IsDefined(typeof(SerializeField)) || f.GetValue(c) != null) {
						continue;
					}
					Type ft = f.FieldType, et = ft.GetElementType();
					if (ft.IsArray && Blank(et, filling)) {
						Array a = Array.CreateInstance(et, 7);
						for (int i = 0; i < 7; i++) {
							a.SetValue(Child(c, f.Name + i, et, filling), i);
						}
						f.SetValue(c, a);
					} else if (!ft.IsArray && Blank(ft, filling)) {
						f.SetValue(c, Child(c, f.Name, ft, filling));
					}
				}
			}
			filling.Remove(type);
			return c;
		}

		static bool Blank(Type t, List<Type> filling) {
			return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !filling.Contains(t)
				&& t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);
		}

		static object Child(Component owner, string name, Type t, List<Type> filling) {
			GameObject go = new GameObject(name);
			go.transform.SetParent(owner.transform);
			return t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : Build(go, t, filling);
		}

		public static void Step(int frames = 1) {
			for (int n = 0; n < frames; n++) {
				Time.frames++;
				current = pending;
				pending = new HashSet<KeyCode>();
				List<Behaviour> all = Behaviours();
				foreach (Behaviour b in all) {
					if (b.isActiveAndEnabled && !b.started) {
						b.started = true;
						Call(b, "Start");
					}
				}
				foreach (Behaviour b in all) {
					if (b.isActiveAndEnabled && b.started) {
						Call(b, "Update");
					}
				}
				foreach (Coroutine r in routines.ToArray()) {
					if (!r.owner || !r.owner.gameObject.activeInHierarchy) {
						r.done = true;
					} else if (!r.done && r.frame != Time.frames && (r.waitFor == null || r.waitFor.done) && Time.time + 1e-4f >= r.wakeAt) {
						r.waitFor = null;
						Advance(r);
					}
				}
				routines.RemoveAll(r => r.done);
				current.Clear();
				Application.EndFrame();
			}
		}

		public static void Key(KeyCode key) {
			pending.Add(key);
		}

		internal static bool KeyUp(KeyCode key) {
			return current.Contains(key);
		}

		public static void Reset() {
			foreach (GameObject go in roots.ToArray()) {
				DestroyObject(go);
			}
			roots.Clear();
			routines.Clear();
			pending.Clear();
			current.Clear();
			Errors.Clear();
			Time.frames = 0;
			Application.loadedLevelName = "";
			Application.next = null;
			QuitRequested = false;
			Random.InitState(0);
			PlayerPrefs.data = null;
		}

		internal static List<Behaviour> Behaviours() {
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject go in roots.ToArray()) {
				list.AddRange(go.GetComponentsInChildren<Behaviour>());
			}
			return list;
		}

		internal static void Sync(Behaviour b) {
			if (building > 0 || b.destroyed) {
				return;
			}
			if (!b.awoken && b.gameObject.activeInHierarchy) {
				b.awoken = true;
				Call(b, "Awake");
			}
			bool on = b.isActiveAndEnabled;
			if (on != b.live) {
				b.live = on;
				Call(b, on ? "OnEnable" : "OnDisable");
			}
		}

		internal static void SyncTree(GameObject go) {
			foreach (Component c in go.components.ToArray()) {
				if (c is Behaviour b) {
					Sync(b);
				}
			}
			foreach (Transform t in go.transform.children.ToArray()) {
				SyncTree(t.gameObject);
			}
		}

		internal static void DestroyObject(GameObject go) {
			foreach (Behaviour b in go.GetComponentsInChildren<Behaviour>(true)) {
				Unload(b);
			}
			foreach (Component c in go.GetComponentsInChildren<Component>(true)) {
				c.destroyed = true;
				c.gameObject.destroyed = true;
			}
			Transform p = go.transform.parent;
			if ((object)p == null) {
				roots.Remove(go);
			} else {
				p.children.Remove(go.transform);
			}
		}

		internal static void DestroyComponent(Component c) {
			if (c is Behaviour b) {
				Unload(b);
			}
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void Unload(Behaviour b) {
			if (b.live) {
				b.live = false;
				Call(b, "OnDisable");
			}
			if (b.awoken) {
				b.awoken = false;
				Call(b, "OnDestroy");
			}
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine) {
			if (routine == null) {
				return null;
			}
			Coroutine c = new Coroutine(owner, routine);
			c.frame = Time.frames;
			routines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c) {
			c.frame = Time.frames;
			try {
				while (!c.done) {
					IEnumerator top = c.stack.Peek();
					if (!top.MoveNext()) {
						c.stack.Pop();
						c.done = c.stack.Count == 0;
						continue;
					}
					object y = top.Current;
					if (y is IEnumerator e) {
						c.stack.Push(e);
						continue;
					}
					if (y is WaitForSeconds w) {
						c.wakeAt = Time.time + w.seconds;
					}
					c.waitFor = y as Coroutine;
					return;
				}
			} catch (Exception e) {
				c.done = true;
				Fail(e);
			}
		}

		internal static void Call(Behaviour b, string name) {
			MethodInfo m = Find(b.GetType(), name);
			if (m == null) {
				return;
			}
			try {
				object r = m.Invoke(b, null);
				if (r is IEnumerator e && b is MonoBehaviour mb) {
					mb.StartCoroutine(e);
				}
			} catch (TargetInvocationException e) {
				Fail(e.InnerException);
			}
		}

		static MethodInfo Find(Type type, string name) {
			if (!methods.TryGetValue((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType) {
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, name)] = m;
			}
			return m;
		}

		static void Fail(Exception e) {
			Errors.Add(e);
			Debug.LogError(e.ToString());
		}
	}
}
