/// <summary>
/// Opens a text popup with no title showing the arena_battle message.
/// </summary>
public class ArenaBattlePopup : TextPopup {
	public static void Open() {
		Show<ArenaBattlePopup>(null, Message.Get("arena_battle"), null, null);
	}
}
