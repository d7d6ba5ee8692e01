using System.Collections.Generic;

public class MsgPortalSpot {
	public string Id { get; set; }
	public string Type_spot { get; set; }
	// FREE or OCCUPIED
	public string Status { get; set; }
	public string Owner_id { get; set; }
	// a running trade on the spot is ready then; a LocalTime value after ToLocalTime
	public long Time_left { get; set; }

	public void ToLocalTime() {
		Time_left = LocalTime.ToLocal(Time_left);
	}
}

public class MsgLegion {
	public string Id { get; set; }
	public string Name { get; set; }
	public int Point { get; set; }
	public long War_ends_in { get; set; }

	public void ToLocalTime() {
		War_ends_in = LocalTime.ToLocal(War_ends_in);
	}
}

public class MsgDevanElite {
	public string Spot_id { get; set; }
	public long Appears_in { get; set; }

	public void ToLocalTime() {
		Appears_in = LocalTime.ToLocal(Appears_in);
	}
}

public class MsgPortalTrade {
	public string Id { get; set; }
	public string Spot_id { get; set; }
	public int Reward_gold { get; set; }
	public bool Is_ready { get; set; }
}

public class MsgPortalNegoOption {
	public string Id { get; set; }
	public int Cost_gold { get; set; }
	public bool Is_possible { get; set; }
}

public class MsgPortalIndexResponse {
	public List<MsgPortalSpot> Spots { get; set; }
	public MsgDevanElite Devan_elite { get; set; }
	public List<MsgLegion> Legions { get; set; }
}

public class MsgPortalScoutRequest {
	public string Spot_id { get; set; }
}

public class MsgPortalScoutResponse {
	public MsgPortalSpot Spot { get; set; }
	// the spot's garrison
	public List<MsgHero> Heroes { get; set; }
}

public class MsgPortalAttackRequest {
	public string Spot_id { get; set; }
	public List<string> Hero_ids { get; set; }
}

public class MsgPortalAttackResponse {
	public MsgBattleReport Report { get; set; }
	public List<MsgHero> Heroes { get; set; }
	public MsgLordSimple Lord_simple { get; set; }
	public MsgPortalSpot Spot { get; set; }
}

public class MsgPortalRetreatRequest {
	public string Spot_id { get; set; }
}

public class MsgPortalRetreatResponse {
	public List<MsgHero> Heroes { get; set; }
	public MsgPortalSpot Spot { get; set; }
}

public class MsgPortalTradeRequest {
	public string Spot_id { get; set; }
}

public class MsgPortalTradeResponse {
	public MsgPortalSpot Spot { get; set; }
}

public class MsgPortalTradeinfoRequest {
	public string Spot_id { get; set; }
}

public class MsgPortalTradeinfoResponse {
	public string Spot_id { get; set; }
	public int Reward_gold { get; set; }
	// seconds a trade on this spot takes
	public int Duration { get; set; }
}

public class MsgPortalTradereceiveRequest {
	public string Trade_id { get; set; }
}

public class MsgPortalTradereceiveResponse {
	public MsgLord Lord { get; set; }
	public MsgRewardGain Reward { get; set; }
}

public class MsgPortalTradehistoryResponse {
	public List<MsgPortalTrade> Trades { get; set; }
}

public class MsgPortalNegoinfoRequest {
	public string Spot_id { get; set; }
}

public class MsgPortalNegoinfoResponse {
	public List<MsgPortalNegoOption> Options { get; set; }
}

public class MsgPortalNegotiateRequest {
	public string Spot_id { get; set; }
	public string Option_id { get; set; }
}

public class MsgPortalNegotiateResponse {
	public MsgLord Lord { get; set; }
	public MsgPortalSpot Spot { get; set; }
	public bool Is_success { get; set; }
}

public class MsgPortalTreasureRequest {
	public List<string> Treasure_ids { get; set; }
}

public class MsgPortalTreasureResponse {
	public MsgLord Lord { get; set; }
	public List<MsgRewardGain> Rewards { get; set; }
}

public class MsgPortalWarfogRequest {
	public string Warfog_id { get; set; }
}

public class MsgPortalWarfogResponse {
	public MsgLord Lord { get; set; }
	public List<MsgPortalSpot> Warfog_spots { get; set; }
}
