using System.Collections.Generic;

public class MsgColosseum {
	// IDLE, SELECT (choosing an option) or BATTLE
	public string Status { get; set; }
	public string Battle_id { get; set; }
	public int Win_count { get; set; }
	public int Win_count_best { get; set; }
	public int Need_morale { get; set; }
	public List<MsgColosseumOption> Options { get; set; }
}

public class MsgColosseumOption {
	public string Id { get; set; }
	public string Name { get; set; }
	public int Battle_count { get; set; }
	public MsgReward Reward { get; set; }
}

public class MsgSocialFriend {
	public string Lord_id { get; set; }
	public string Social_id { get; set; }
	public int Colosseum_win_count_best { get; set; }
}

public class MsgColosseumIndexResponse {
	public MsgColosseum Colosseum { get; set; }
	public List<MsgSocialFriend> Social_friends { get; set; }
}

public class MsgColosseumEnterResponse {
	public MsgColosseum Colosseum { get; set; }
	public MsgLord Lord { get; set; }
}

public class MsgColosseumChooseResponse {
	public string Battle_id { get; set; }
	public MsgLandBattleinfoResponse Battle_info { get; set; }
}

public class MsgLandBattleinfoResponse {
	public string Battle_id { get; set; }
	public List<MsgHero> Heroes { get; set; }
	public int Enemy_power { get; set; }
}

public class MsgColosseumBattledoneResponse {
	public MsgBattleReport Report { get; set; }
	public MsgColosseum Colosseum { get; set; }
	public MsgReward Clear_reward { get; set; }
	public MsgLord Lord { get; set; }
}

public class MsgColosseumRankingResponse {
	public List<MsgRewardPlan> Reward_plans { get; set; }
	public int My_rank { get; set; }
}
