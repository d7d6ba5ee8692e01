// One icon of the top menu's left grid: a booster, peace, elixir or package icon.
public class LeftIconGridCellData {
	public const int BOOSTER = 0;
	public const int PEACE = 1;
	public const int ELIXIR = 2;
	public const int PACKAGE = 4;

	public readonly int kind;
	public readonly MsgPackPopup package;

	public LeftIconGridCellData(int kind, MsgPackPopup package = null) {
		this.kind = kind;
		this.package = package;
	}

	public string GetKindName() {
		switch (kind) {
		case BOOSTER: return "booster";
		case PEACE: return "peace";
		case ELIXIR: return "elixir";
		case PACKAGE: return "package";
		default: return "kind " + kind;
		}
	}
}
