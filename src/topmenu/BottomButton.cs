// Names of the bottom bar's buttons.
public static class BottomButton {
	public const string QUEST = "quest_btn";
}
