using System.Collections.Generic;

public class MsgQuest {
	public string Quest_id { get; set; }
	// GENERAL or DAILY
	public string Type_quest { get; set; }
	public string Quest_detail { get; set; }
	public bool Is_completed { get; set; }
	public MsgReward Reward { get; set; }

	// answers are fresh objects: the same quest is the same id
	public override bool Equals(object o) {
		MsgQuest q = o as MsgQuest;
		return q != null && q.Quest_id == Quest_id;
	}

	public override int GetHashCode() {
		return Quest_id == null ? 0 : Quest_id.GetHashCode();
	}
}

public class MsgQuestListResponse {
	public List<MsgQuest> Quests { get; set; }

	public List<MsgQuest> GetQuests(QuestType type) {
		string name = type.ToString().ToUpperInvariant();
		return Quests == null ? new List<MsgQuest>() : Quests.FindAll(q => q.Type_quest == name);
	}
}

public class MsgQuestCompleteResponse {
	public MsgLord Lord { get; set; }
}
