using System.Collections.Generic;

public class MsgReward {
	public string Type_reward { get; set; }
	public int Value { get; set; }
	public string Desc { get; set; }
}

public class MsgRewardGain {
	public string Type_reward { get; set; }
	public int Value { get; set; }
	public string Desc { get; set; }
	// a timed reward (BOOSTER) runs until then; a LocalTime value after ToLocalTime
	public long Ends_in { get; set; }

	public void ToLocalTime() {
		Ends_in = LocalTime.ToLocal(Ends_in);
	}
}

public class MsgRewardPlan {
	public int Rank_min { get; set; }
	public int Rank_max { get; set; }
	public int Rank_top { get; set; }
	public List<MsgReward> Rewards { get; set; }
}

public class MsgBattleReport {
	public string Id { get; set; }
	public string Attacker_id { get; set; }
	public string Defender_id { get; set; }
	public string Winner_id { get; set; }
	public List<string> Logs { get; set; }
	public List<MsgRewardGain> Rewards { get; set; }
	public long Created_at { get; set; }

	public void ReplaceMissing() {
		Id = Id ?? string.Empty;
		Attacker_id = Attacker_id ?? string.Empty;
		Defender_id = Defender_id ?? string.Empty;
		Winner_id = Winner_id ?? string.Empty;
		Logs = Logs ?? new List<string>();
		Rewards = Rewards ?? new List<MsgRewardGain>();
	}

	public void ToLocalTime() {
		Created_at = LocalTime.ToLocal(Created_at);
		Rewards.ForEachEx(r => r.ToLocalTime());
	}
}
