/*
 * Quest messages: a quest with its reward and completion flag, the list response with a filter by
 * QuestType, and the complete response carrying the lord.
 */
using System.Collections.Generic;

public class MsgQuest {
	public string Quest_id;
	// GENERAL or DAILY
	public string Type_quest;
	public string Quest_detail;
	public bool Is_completed;
	public MsgReward Reward;

	// the same quest is the same id
	public override bool Equals(object o) {
		MsgQuest q = o as MsgQuest;
		return q != null && q.Quest_id == Quest_id;
	}

	public override int GetHashCode() {
		// Uses "" for a null id so the hash agrees with Equals, where two null ids count as equal.
		return (Quest_id ?? "").GetHashCode();
	}
}

public class MsgQuestListResponse {
	public List<MsgQuest> Quests;

	public List<MsgQuest> GetQuests(QuestType type) {
		string name = type.ToString().ToUpperInvariant();
		// e.g. QuestType.Daily filters on "DAILY"; a null Quests yields a new empty list.
		return Quests == null ? new List<MsgQuest>() : Quests.FindAll(q => q.Type_quest == name);
	}
}

public class MsgQuestCompleteResponse {
	public MsgLord Lord;
}
