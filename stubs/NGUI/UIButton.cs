// Stand-in for NGUI: a button; a tap runs its onClick list when enabled and active.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
	public List<Action> onClick = new List<Action>();

	public void OnClick() {
		if (isEnabled && gameObject.activeInHierarchy) {
			foreach (Action a in onClick.ToArray()) {
				a();
			}
		}
	}
}
