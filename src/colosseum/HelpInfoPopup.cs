public class HelpInfoPopup : TextPopup {
	// a building's help, else the key (or a made text) through the table
	public static void Open(string buildingType, string key = null) {
		Show<HelpInfoPopup>(null, Message.Get(buildingType.IsNotEmpty() ? "help_" + buildingType : key ?? "help"), null, null);
	}
}
