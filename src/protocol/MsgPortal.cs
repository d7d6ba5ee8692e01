/*
 * Portal message shapes: spots, the elite's appearance, legions, and request and response pairs
 * for scouting, attacking, retreating, trading, negotiating, treasure and war fog. Spot, legion
 * and elite each convert their own time field with ToLocalTime; responses that return a spot,
 * heroes or lord carry the changed state.
 */
using System.Collections.Generic;

public class MsgPortalSpot {
	public string Id;
	public string Owner_id;
	// a running trade on the spot is ready then
	public long Time_left;

	public void ToLocalTime() {
		Time_left = LocalTime.ToLocal(Time_left);
	}
}

public class MsgLegion {
	public long War_ends_in;

	public void ToLocalTime() {
		War_ends_in = LocalTime.ToLocal(War_ends_in);
	}
}

public class MsgDevanElite {
	public long Appears_in;

	public void ToLocalTime() {
		Appears_in = LocalTime.ToLocal(Appears_in);
	}
}

public class MsgPortalTrade {
	public string Id;
	public int Reward_gold;
}

public class MsgPortalNegoOption {
	public string Id;
}

public class MsgPortalIndexResponse {
	/// <summary>
	/// Holds spots, the elite and legions; each has its own ToLocalTime, and this class calls none
	/// of them.
	/// </summary>
	public List<MsgPortalSpot> Spots;
	public MsgDevanElite Devan_elite;
	public List<MsgLegion> Legions;
}

public class MsgPortalScoutRequest {
	public string Spot_id;
}

public class MsgPortalScoutResponse {
	public MsgPortalSpot Spot;
	public List<MsgHero> Heroes;
}

public class MsgPortalAttackRequest {
	public string Spot_id;
	public List<string> Hero_ids;
}

public class MsgPortalAttackResponse {
	public MsgBattleReport Report;
	public List<MsgHero> Heroes;
	/// <summary>
	/// Attack returns only Lord_simple, with AP and peace time, rather than a full lord.
	/// </summary>
	public MsgLordSimple Lord_simple;
	public MsgPortalSpot Spot;
}

public class MsgPortalRetreatRequest {
	public string Spot_id;
}

public class MsgPortalRetreatResponse {
	public List<MsgHero> Heroes;
	public MsgPortalSpot Spot;
}

public class MsgPortalTradeRequest {
	public string Spot_id;
}

public class MsgPortalTradeResponse {
	public MsgPortalSpot Spot;
}

public class MsgPortalTradeinfoRequest {
	public string Spot_id;
}

public class MsgPortalTradeinfoResponse {
	public int Reward_gold;
}

public class MsgPortalTradereceiveRequest {
	/// <summary>
	/// Receiving a trade is keyed by trade id, unlike the spot-keyed trade requests.
	/// </summary>
	public string Trade_id;
}

public class MsgPortalTradereceiveResponse {
	public MsgLord Lord;
	public MsgRewardGain Reward;
}

public class MsgPortalTradehistoryResponse {
	public List<MsgPortalTrade> Trades;
}

public class MsgPortalNegoinfoRequest {
	public string Spot_id;
}

public class MsgPortalNegoinfoResponse {
	public List<MsgPortalNegoOption> Options;
}

public class MsgPortalNegotiateRequest {
	public string Spot_id;
	public string Option_id;
}

public class MsgPortalNegotiateResponse {
	public MsgLord Lord;
	public MsgPortalSpot Spot;
	/// <summary>
	/// Negotiation reports success separately from the returned lord and spot.
	/// </summary>
	public bool Is_success;
}

public class MsgPortalTreasureRequest {
	public List<string> Treasure_ids;
}

public class MsgPortalTreasureResponse {
	public MsgLord Lord;
	public List<MsgRewardGain> Rewards;
}

public class MsgPortalWarfogRequest {
	public string Warfog_id;
}

public class MsgPortalWarfogResponse {
	public MsgLord Lord;
	public List<MsgPortalSpot> Warfog_spots;
}
