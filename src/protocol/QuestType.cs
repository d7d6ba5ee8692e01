/// <summary>
/// Quest categories; MsgQuestListResponse upper-cases the name, so Daily matches "DAILY".
/// </summary>
public enum QuestType {
	General,
	Daily,
}
