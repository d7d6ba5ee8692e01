/*
 * Marks each hero thumbnail under this view, inactive ones included, as selected exactly when its
 * hero's Id appears in the given list; cells without a hero are deselected.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeploySelectView : MonoBehaviour {
	public void SelectHeroes(List<MsgHero> heroes) {
		foreach (HeroThumbnailCell cell in GetComponentsInChildren<HeroThumbnailCell>(true)) {
			MsgHero h = cell.GetHero();
			cell.SetSelected(h != null && heroes.Exists(s => s.Id == h.Id));
		}
	}
}
