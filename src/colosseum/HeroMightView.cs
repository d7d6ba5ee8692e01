/*
 * Keeps a running might total and shows it in the label. SetHeroes replaces the total with a fresh
 * sum; AddHero adds one hero's might to it.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroMightView : MonoBehaviour {
	public UILabel might;
	int total;

	public void Clear() {
		SetMight(0);
	}

	public void SetHeroes(List<MsgHero> heroes) {
		var sum = 0;
		foreach (var h in heroes) {
			sum += MsgHeroEx.GetMight(h);
		}
		SetMight(sum);
	}

	public void AddHero(MsgHero hero) {
		SetMight(total + MsgHeroEx.GetMight(hero));
	}

	public void SetMight(int value) {
		total = value;
		might.SetNumber(total);
	}
}
