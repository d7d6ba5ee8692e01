// Stand-in for the in-house UI framework (mulova.scene): shows the child objects named by the set keys.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace mulova.scene
{
	public class ObjSwitch : MonoBehaviour
	{
		readonly List<string> keys = new List<string>();

		public IList<string> Keys { get { return keys.AsReadOnly(); } }

		public void Set(params object[] keys) {
			ResetSwitch();
			foreach (object k in keys) {
				if (k != null) {
					this.keys.Add(k.ToString());
				}
			}
			Apply();
		}

		public void ResetSwitch() {
			keys.Clear();
		}

		// children named by a key (case ignored) show
		public void Apply() {
			foreach (Transform child in transform) {
				child.gameObject.SetActive(keys.Exists(k => string.Equals(k, child.name, StringComparison.OrdinalIgnoreCase)));
			}
		}
	}
}
