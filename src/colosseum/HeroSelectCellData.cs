/// <summary>
/// Decides whether a hero cell can be picked; the file also holds the sort keys and each cell's
/// data.
/// </summary>
public delegate bool HeroCellFilter(MsgHero hero);

public enum HeroSortType { Atk, Hp, Might }

public class HeroSelectCellData {
	public MsgHero hero;
	public HeroCellFilter filter;

	public HeroSelectCellData(MsgHero hero, HeroCellFilter filter, object tag) {
		this.hero = hero;
		this.filter = filter;
	}
}
