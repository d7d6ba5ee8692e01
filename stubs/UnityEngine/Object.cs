// Stand-in for the Unity engine (UnityEngine): base of every engine object; a destroyed object compares equal to null.
namespace UnityEngine
{
	public class Object
	{
		string objName = "";
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		public static implicit operator bool(Object o) {
			return (object)o != null && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			bool an = !a, bn = !b;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object o) {
			return o is Object u ? this == u : o == null && !this;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public override string ToString() {
			return name + " (" + GetType().Name + ")";
		}

		/// <summary>
		/// This stub destroys the object at once, whereas Unity delays destruction until the end of
		/// the current frame.
		/// </summary>
		public static void Destroy(Object o) {
			if (!o) {
				return;
			}
			if (o is GameObject go) {
				Player.DestroyObject(go);
			} else {
				Player.DestroyComponent((Component)o);
			}
		}

		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go) {
				go.transform.root.gameObject.keep = true;
			}
		}
	}
}
