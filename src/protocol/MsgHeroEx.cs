public static class MsgHeroEx {
	/// real: the HP recovered since the answer came (linear up to Hp_max at Hp_full_in); else the HP as sent.
	public static int GetHp(MsgHero hero, bool real) {
		if (!real || hero.Hp >= hero.Hp_max || hero.Hp_full_in <= hero.hpAt) {
			return hero.Hp;
		}
		if (LocalTime.IsOver(hero.Hp_full_in)) {
			return hero.Hp_max;
		}
		long span = hero.Hp_full_in - hero.hpAt;
		return hero.Hp + (int)((hero.Hp_max - hero.Hp) * (LocalTime.Now - hero.hpAt) / span);
	}

	public static int GetMight(MsgHero hero) {
		return hero.Atk + GetHp(hero, false) / 10;
	}

	public static int GetMaxMight(MsgHero hero) {
		return hero.Atk + hero.Hp_max / 10;
	}
}
