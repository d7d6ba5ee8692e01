/*
 * Login and setting messages: the planet list and sign-up replies, the login bundle of lord,
 * heroes, items, tasks, settings, shop labels, packages, time box, unlocks and paid rune amounts,
 * and the time box reply. Types with a Time_left offer ToLocalTime to convert it in place.
 */
using System.Collections.Generic;

public class MsgPlanet {
	public string Id;
	public string Name;
}

public class MsgAuthPlanetlistResponse {
	public List<MsgPlanet> Planet_list;
}

public class MsgAuthSignupdpResponse {
	public string Planet_id;
}

public class MsgAuthLogin2Response {
	public MsgLord Lord;
	public List<MsgHero> Heroes;
	public List<MsgItem> Items;
	public List<MsgTask> Tasks;
	public MsgSetting Setting;
	public List<MsgShopLabel> Shop_labels;
	public List<MsgPackPopup> Packages;
	public MsgTimeBox Time_box;
	public List<string> Unlocks;
	public List<int> Paid_rune_amounts;
}

public class MsgAuthGettimeboxResponse {
	public MsgRewardGain Reward;
	public MsgLord Lord;
	public MsgTimeBox Time_box;
}

// a step of the connection reward box: its reward opens at Time_left
public class MsgTimeBox {
	public int Step;
	public long Time_left;
	public MsgReward Reward;

	public void ToLocalTime() {
		Time_left = LocalTime.ToLocal(Time_left);
	}
}

public class MsgSetting {
	public List<MsgLeague> Leagues;
	public MsgUrlSetting Url_setting;
}

public class MsgUrlSetting {
	public string Cafe_url;
	public List<string> Notice_banners;
}

public class MsgLeague {
	public struct Isset {
		public bool type_league_rank;
	}
	public Isset __isset;

	public string Type_league;
	public string Name;
	public int Promote_medal;
	public int Need_rank;
	public int Peace_time;
	public int Pillage_bonus_pct;
	public List<MsgReward> Win_bonus;

	string type_league_rank;
	/// <summary>
	/// Assigning through the property, even null, sets __isset.type_league_rank, which tells an
	/// assigned rank from one never sent; writing the backing field directly skips the flag.
	/// </summary>
	public string Type_league_rank {
		get { return type_league_rank; }
		set {
			type_league_rank = value;
			__isset.type_league_rank = true;
		}
	}
}

public class MsgShopLabel {
	public string Label;
	public string Shop_item_id;
}

public class MsgPackPopup {
	public string Id;
	public string Name;
	public string Hud_package_group;
}

public class MsgItemShopResponse {
	public List<MsgShopLabel> Shop_labels;
}
