/*
 * Reward messages: a typed value, a timed gain, rank-band reward plans and battle reports.
 */
using System.Collections.Generic;

public class MsgReward {
	public string Type_reward;
	public int Value;
	public string Desc;
}

public class MsgRewardGain : MsgReward {
	// a timed reward (BOOSTER) runs until then
	public long Ends_in;

	public void ToLocalTime() {
		Ends_in = LocalTime.ToLocal(Ends_in);
	}
}

public class MsgRewardPlan {
	public int Rank_min;
	public int Rank_max;
	public int Rank_top;
	public List<MsgReward> Rewards;
}

public class MsgBattleReport {
	public string Id;
	public string Winner_id;
	public List<MsgRewardGain> Rewards;
	public long Created_at;

	public void ReplaceMissing() {
		// Fills a missing id, winner or reward list so later reads need no null checks.
		Id = Id ?? "";
		Winner_id = Winner_id ?? "";
		Rewards = Rewards ?? new List<MsgRewardGain>();
	}

	public void ToLocalTime() {
		Created_at = LocalTime.ToLocal(Created_at);
		// Converts Created_at and every reward's Ends_in in one pass.
		Rewards.ForEachEx(r => r.ToLocalTime());
	}
}
