/*
 * Extension methods that fill NGUI labels with message text, short resource counts and level
 * strings, and point TexLoader instances at icon paths built from reward, item, league or hero
 * data. Each one does nothing on a null label or loader, and a null model or an empty reward type
 * passes a null path.
 */
using System.Globalization;
using mulova.ngui;

public static class GameEx {
	public static void SetMessage(this UILabel label, string key, params object[] args) {
		if (label != null) {
			label.text = Message.Get(key, args);
		}
	}

	// 12345 -> "12,345"; 123456 -> "123.4K"; 12345678 -> "12.3M"
	public static void SetResourceSimple(this UILabel label, long value) {
		if (label == null) {
			return;
		}
		CultureInfo c = CultureInfo.InvariantCulture;
		if (value >= 1000000) {
			// Dividing as integers first truncates, so 1999999 gives 19 / 10f = 1.9 and shows
			// "1.9M", never rounding up to 2.
			label.text = (value / 100000 / 10f).ToString("0.#", c) + "M";
		} else if (value >= 100000) {
			// Same truncation here: 199999 / 100 = 1999, then / 10f = 199.9, shown as "199.9K".
			label.text = (value / 100 / 10f).ToString("0.#", c) + "K";
		} else {
			label.text = value.ToString("N0", c);
		}
	}

	public static void SetLevel(this UILabel label, int level, int max) {
		if (label != null) {
			// A level at or above max shows MAX, so level 12 with max 10 gives "Lv.MAX".
			label.text = level >= max ? "Lv.MAX" : "Lv." + level;
		}
	}

	public static void SetRewardIcon(this TexLoader loader, MsgReward reward) {
		Load(loader, reward == null || reward.Type_reward.IsEmpty() ? null : "icon/reward_" + reward.Type_reward.ToLowerInvariant());
	}

	public static void SetConsumeIcon(this TexLoader loader, MsgItem item) {
		Load(loader, item == null ? null : "icon/item_" + item.Type);
	}

	public static void SetLeagueIcon(this TexLoader loader, string leagueType) {
		Load(loader, leagueType.IsEmpty() ? null : "icon/league_" + leagueType.ToLowerInvariant());
	}

	public static void SetHeroThumbnail(this TexLoader loader, MsgHero hero) {
		Load(loader, hero == null ? null : "icon/hero_" + hero.Card_id);
	}

	// no url clears it
	static void Load(TexLoader loader, string url) {
		if (loader != null) {
			loader.Load(url);
		}
	}
}
