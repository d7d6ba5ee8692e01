/// <summary>
/// A grid cell for one hero that shows its card id and might. Its button is enabled only when the
/// filter accepts the hero, and the cell registers with the HeroSelectView that handles its taps.
/// </summary>
public class HeroSelectCell : mulova.ngui.UIGridCell {
	public UIToggle toggle;
	public UIButton button;
	public UILabel info;

	public MsgHero Hero { get; private set; }
	public bool Selectable { get; private set; }

	protected override void InitCell(object val) {
		var data = (HeroSelectCellData)val;
		// the same hero keeps its selection
		if (Hero == null || data.hero == null || Hero.Id != data.hero.Id) {
			toggle.value = false;
		}
		Hero = data.hero;
		// A null hero is never selectable; a null filter accepts every hero.
		Selectable = Hero != null && (data.filter == null || data.filter(Hero));
		button.isEnabled = Selectable;
		info.SetText("{0}\n{1}", Hero != null ? Hero.Card_id : null, Hero != null ? MsgHeroEx.GetMight(Hero) : 0);
		button.SetCallback(OnTap, false);
		GetContainer<HeroSelectView>().AddCell(this);
	}

	void OnTap() {
		GetContainer<HeroSelectView>().Tap(this);
	}
}
