/// <summary>
/// Asks for confirmation and quits the application only when OK is chosen.
/// </summary>
public static class QuitPopup {
	public static void Open() {
		ConfirmPopup.OpenRaw("QUIT", "Quit the game?", "OK", p => {
			if (p.IsOk()) {
				SystemMenu.QuitGame();
			}
		});
	}
}
