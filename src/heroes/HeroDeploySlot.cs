/*
 * One deploy slot showing a hero's name, level, HP bar and skeleton, with good, bad or so-so
 * markers and a radio-style selection among sibling slots. SetHero fills or empties it, the button
 * reports taps through the callback from SetSelectCallback, and SetDragStatus shows drop markers
 * unless SetHero made the slot read-only.
 */
using System;
using UnityEngine;
using mulova.scene;

public class HeroDeploySlot : MonoBehaviour {
	public enum DeploySlotStatus { Good, Bad, Soso }

	public UILabel heroName;
	public UILabel heroLevel;
	public UIProgressBar hpBar;
	public HeroSkeleton skelView;
	public UIButton button;
	public GameObject selection;
	public GameObject info;
	public ObjSwitch uiSwitch;
	public ObjSwitch dragSwitch;
	[HideInInspector]
	public bool veryFirst;
	public bool readOnly;
	public bool selected;
	public DeploySlotStatus status = DeploySlotStatus.Soso;

	MsgHero hero;
	Action<HeroDeploySlot> selectCallback;

	void Awake() {
		// The lambda reads selectCallback only when tapped, so the callback may be set after
		// Awake.
		button.SetCallback(() => selectCallback.Call(this));
	}

	// a null hero empties the slot and reports no model at once
	public void SetHero(MsgHero hero, bool readOnly, DeploySlotStatus status, Action<HeroSkeleton> onLoaded, bool realHp) {
		// readOnly and status are applied before the null check, so an emptied slot keeps them
		// too.
		this.readOnly = readOnly;
		SetGoodBadStatus(status);
		if (hero == null) {
			Clear();
			onLoaded.Call(null);
			return;
		}
		this.hero = hero;
		heroName.SetText(hero.Name);
		heroLevel.SetText("Lv.{0}", hero.Level);
		// With realHp the bar shows HP recovered since the last server value, as computed by
		// MsgHeroEx.GetHp.
		hpBar.SetValue(MsgHeroEx.GetHp(hero, realHp), hero.Hp_max);
		info.SetActiveEx(true);
		skelView.Load(hero.Card_id, () => onLoaded.Call(skelView));
	}

	public MsgHero GetHero() {
		return hero;
	}

	public void Clear() {
		hero = null;
		heroName.SetText(null);
		heroLevel.SetText(null);
		hpBar.value = 0;
		info.SetActiveEx(false);
		skelView.Clear();
	}

	public void Select(bool sel) {
		selected = sel;
		selection.SetActiveEx(sel);
		// Selecting deselects any other selected slot under the same parent; deselecting touches
		// no sibling, so the recursive call stops there.
		if (sel && transform.parent != null) {
			foreach (Transform t in transform.parent) {
				HeroDeploySlot other = t.GetComponent<HeroDeploySlot>();
				if (other && other != this && other.selected) {
					other.Select(false);
				}
			}
		}
	}

	public void SetSelectCallback(Action<HeroDeploySlot> callback) {
		selectCallback = callback;
	}

	// a read-only slot is no drop target: no drag marker
	public void SetDragStatus(DeploySlotStatus status) {
		if (!readOnly) {
			dragSwitch.Set(status);
		}
	}

	public void SetGoodBadStatus(DeploySlotStatus status) {
		this.status = status;
		uiSwitch.Set(status);
	}
}
