public class HelpInfoPopup : TextPopup {
	// A building type shows that building's help; otherwise the key (or a text already made) through the table.
	public static void Open(string buildingType, string key = null) {
		Show<HelpInfoPopup>(null, Message.Get(buildingType.IsNotEmpty() ? "help_" + buildingType : key ?? "help"), null, null);
	}
}
