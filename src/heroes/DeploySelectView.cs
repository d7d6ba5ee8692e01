using System.Collections.Generic;
using UnityEngine;

public class DeploySelectView : MonoBehaviour {
	public List<MsgHero> selected = new List<MsgHero>();

	public void SelectHeroes(List<MsgHero> heroes) {
		selected = new List<MsgHero>(heroes);
		foreach (HeroThumbnailCell cell in GetComponentsInChildren<HeroThumbnailCell>(true)) {
			MsgHero h = cell.GetHero();
			cell.SetSelected(h != null && selected.Exists(s => s.Id == h.Id));
		}
	}
}
