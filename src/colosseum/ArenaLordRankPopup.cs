/// <summary>
/// Opens a text popup with no title showing the arena_lord_rank message.
/// </summary>
public class ArenaLordRankPopup : TextPopup {
	public static void Open() {
		Show<ArenaLordRankPopup>(null, Message.Get("arena_lord_rank"), null, null);
	}
}
