/// <summary>
/// Names of bottom menu buttons; the quest button's name is quest_btn.
/// </summary>
public static class BottomButton {
	public const string QUEST = "quest_btn";
}
