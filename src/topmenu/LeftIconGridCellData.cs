// kind: 0 booster, 1 peace, 2 elixir, 4 package
public class LeftIconGridCellData {
	public const int BOOSTER = 0;
	public const int PEACE = 1;
	public const int ELIXIR = 2;

	public readonly int kind;
	public readonly MsgPackPopup package;

	public LeftIconGridCellData(int kind, MsgPackPopup package = null) {
		this.kind = kind;
		this.package = package;
	}

	public string GetKindName() {
		// kind indexes this array directly: 3 gives an empty name, 4 gives "package", and a kind
		// outside 0 to 4 throws IndexOutOfRangeException.
		return new[] { "booster", "peace", "elixir", "", "package" }[kind];
	}
}
