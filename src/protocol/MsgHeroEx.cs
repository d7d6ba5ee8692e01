/// <summary>
/// HP and might helpers for MsgHero; might adds a tenth of HP, rounded down, to Atk, e.g. Atk 50
/// and Hp 95 give 59.
/// </summary>
public static class MsgHeroEx {
	// real: recovering linearly up to Hp_max at Hp_full_in
	public static int GetHp(MsgHero hero, bool real) {
		// A Hp_full_in not after hpAt returns Hp, which also keeps the division below from a zero
		// or negative span.
		if (!real || hero.Hp >= hero.Hp_max || hero.Hp_full_in <= hero.hpAt) {
			return hero.Hp;
		}
		if (LocalTime.IsOver(hero.Hp_full_in)) {
			return hero.Hp_max;
		}
		// e.g. Hp 40, Hp_max 100, hpAt 1000, Hp_full_in 1060 and Now 1030 give 40 + 60*30/60 = 70;
		// the cast truncates any fraction.
		return hero.Hp + (int)((hero.Hp_max - hero.Hp) * (LocalTime.Now - hero.hpAt) / (hero.Hp_full_in - hero.hpAt));
	}

	public static int GetMight(MsgHero hero) {
		return hero.Atk + hero.Hp / 10;
	}

	public static int GetMaxMight(MsgHero hero) {
		return hero.Atk + hero.Hp_max / 10;
	}
}
