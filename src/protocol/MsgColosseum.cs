/*
 * Colosseum message shapes. MsgColosseum is the shared state returned by the index, enter and
 * battle-done responses, and each of its options carries a battle count and a reward. The index
 * response also lists social friends with their best win counts; choosing yields a battle id and
 * the heroes' battle info; ranking gives reward plans and the player's rank.
 */
using System.Collections.Generic;

public class MsgColosseum {
	// IDLE, SELECT or BATTLE
	public string Status;
	public string Battle_id;
	public int Win_count;
	public int Win_count_best;
	public int Need_morale;
	public List<MsgColosseumOption> Options;
}

public class MsgColosseumOption {
	public string Id;
	public string Name;
	public int Battle_count;
	public MsgReward Reward;
}

public class MsgSocialFriend {
	public string Lord_id;
	public string Social_id;
	public int Colosseum_win_count_best;
}

public class MsgColosseumIndexResponse {
	public MsgColosseum Colosseum;
	public List<MsgSocialFriend> Social_friends;
}

public class MsgColosseumEnterResponse {
	public MsgColosseum Colosseum;
	public MsgLord Lord;
}

public class MsgColosseumChooseResponse {
	public string Battle_id;
	public MsgLandBattleinfoResponse Battle_info;
}

public class MsgLandBattleinfoResponse {
	public List<MsgHero> Heroes;
}

public class MsgColosseumBattledoneResponse {
	public MsgBattleReport Report;
	public MsgColosseum Colosseum;
	public MsgReward Clear_reward;
	public MsgLord Lord;
}

public class MsgColosseumRankingResponse {
	public List<MsgRewardPlan> Reward_plans;
	public int My_rank;
}
