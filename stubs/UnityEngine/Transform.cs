// Stand-in for the Unity engine (UnityEngine): position and place in the object tree (no rotation).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }
		public Transform root { get { return (object)parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }

		public Vector3 position {
			// This ignores parent scale and rotation, which Unity applies.
			get { return (object)parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = (object)parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// This keeps localPosition, whereas Unity's SetParent keeps the world position.
		/// </summary>
		public void SetParent(Transform p) {
			if (ReferenceEquals(parentTransform, p)) {
				return;
			}
			if ((object)parentTransform == null) {
				Player.roots.Remove(gameObject);
			} else {
				parentTransform.children.Remove(this);
			}
			parentTransform = p;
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
