/*
 * Thumbnail cell for one hero: SetHero stores the hero and loads its thumbnail, and SetSelected
 * keeps the selected flag and the visible mark in step.
 */
using UnityEngine;
using mulova.ngui;

public class HeroThumbnailCell : MonoBehaviour {
	public TexLoader thumb;
	public GameObject selectMark;
	MsgHero hero;
	bool selected;

	public void SetHero(MsgHero hero) {
		this.hero = hero;
		thumb.SetHeroThumbnail(hero);
	}

	public MsgHero GetHero() {
		return hero;
	}

	public void SetSelected(bool sel) {
		selected = sel;
		selectMark.SetActiveEx(sel);
	}

	public bool IsSelected() {
		return selected;
	}
}
