using System.Collections.Generic;

public class MsgPlanet {
	public string Id { get; set; }
	public string Name { get; set; }
}

public class MsgAuthPlanetlistResponse {
	public List<MsgPlanet> Planet_list { get; set; }
}

public class MsgAuthSignupdpResponse {
	public string Planet_id { get; set; }
}

public class MsgAuthLogin2Response {
	public MsgLord Lord { get; set; }
	public List<MsgHero> Heroes { get; set; }
	public List<MsgItem> Items { get; set; }
	public List<MsgTask> Tasks { get; set; }
	public MsgSetting Setting { get; set; }
	public List<MsgShopLabel> Shop_labels { get; set; }
	public List<MsgPackPopup> Packages { get; set; }
	public MsgTimeBox Time_box { get; set; }
	public List<string> Unlocks { get; set; }
	public List<int> Paid_rune_amounts { get; set; }
}

public class MsgAuthGettimeboxResponse {
	public MsgRewardGain Reward { get; set; }
	public MsgLord Lord { get; set; }
	public MsgTimeBox Time_box { get; set; }
}

/// One step of the connection reward box: its reward opens at Time_left.
public class MsgTimeBox {
	public int Step { get; set; }
	public long Time_left { get; set; }
	public MsgReward Reward { get; set; }

	public void ToLocalTime() {
		Time_left = LocalTime.ToLocal(Time_left);
	}
}

public class MsgSetting {
	public List<MsgLeague> Leagues { get; set; }
	public MsgUrlSetting Url_setting { get; set; }
}

public class MsgUrlSetting {
	public string Cafe_url { get; set; }
	public List<string> Notice_banners { get; set; }
}

public class MsgLeague {
	public struct Isset {
		public bool type_league_rank;
	}
	public Isset __isset;

	public string Type_league { get; set; }
	public string Name { get; set; }
	public int Promote_medal { get; set; }
	public int Need_rank { get; set; }
	public int Peace_time { get; set; }
	public int Pillage_bonus_pct { get; set; }
	public List<MsgReward> Win_bonus { get; set; }

	string type_league_rank;
	public string Type_league_rank {
		get { return type_league_rank; }
		set {
			type_league_rank = value;
			__isset.type_league_rank = true;
		}
	}
}

public class MsgShopLabel {
	public string Label { get; set; }
	public string Shop_item_id { get; set; }
}

public class MsgPackPopup {
	public string Id { get; set; }
	public string Name { get; set; }
	public string Hud_package_group { get; set; }
}

public class MsgItemShopResponse {
	public List<MsgShopLabel> Shop_labels { get; set; }
}
