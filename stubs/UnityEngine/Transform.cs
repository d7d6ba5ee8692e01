// Stand-in for the Unity engine (UnityEngine): position and place in the object tree (no rotation).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return up; } set { SetParent(value); } }
		public Transform root { get { return (object)up == null ? this : up.root; } }
		public int childCount { get { return children.Count; } }

		public Vector3 position {
			get { return (object)up == null ? localPosition : up.position + localPosition; }
			set { localPosition = (object)up == null ? value : value - up.position; }
		}

		public void SetParent(Transform p) {
			if (ReferenceEquals(up, p)) {
				return;
			}
			if ((object)up == null) {
				Player.roots.Remove(gameObject);
			} else {
				up.children.Remove(this);
			}
			up = p;
			if (p == null) {
				Player.roots.Add(gameObject);
			} else {
				p.children.Add(this);
			}
			Player.SyncTree(gameObject);
		}

		public IEnumerator GetEnumerator() {
			return children.ToArray().GetEnumerator();
		}
	}
}
