using System.Collections.Generic;
using UnityEngine;
using Xunit;
using config.ex;
using com.evlalix.network;
using S = HeroDeploySlot.DeploySlotStatus;

public class HeroViewTests {
	static HeroDeployView View() {
		TestGame.Reset();
		TestGame.LogInToCity();
		return Player.Create<HeroDeployView>();
	}

	static MsgHero H(string id) {
		return Net.Instance.GetHeroes().GetHero(id);
	}

	static List<MsgHero> L(params string[] ids) {
		return new List<string>(ids).ConvertAll(id => id == null ? null : H(id));
	}

	static string Ids(HeroDeployView v) {
		return string.Join(",", new List<HeroDeploySlot>(v.heroSlots).GetRange(0, 5).ConvertAll(s => s.GetHero() == null ? "-" : s.GetHero().Id));
	}

	// Five heroes against five enemies (one dead): matchups, totals, then a swap of the first two.
	[Fact]
	public void DeployFiveAgainstFive() {
		HeroDeployView v = View();
		int loaded = 0;
		v.Init(L("h1", "h2", "h3", "h6", "h7"), L("h7", "h6", "h8", "h4", "h5"), 5, null, () => loaded++);
		TestGame.Frames();
		Assert.Equal(1, loaded);
		Assert.Equal(new[] { S.Bad, S.Soso, S.Good, S.Soso, S.Soso }, System.Array.ConvertAll(v.heroSlots, s => s.status)[..5]);
		Assert.Equal("420", v.totalAtk.text);
		Assert.Equal("3500", v.totalHp.text);
		Assert.Equal("770", v.might_view.might.text);
		v.SwapHero(v.heroSlots[0], H("h2"));
		TestGame.Frames();
		Assert.Equal("h2,h1,h3,h6,h7", Ids(v));
		Assert.Equal(S.Good, v.heroSlots[0].status);
		Assert.Equal(S.Good, v.heroSlots[1].status);
		Assert.Equal("420", v.totalAtk.text);
	}

	// Placing moves to the next empty slot, wrapping past the end; a placed hero is removed; HP turns red below max.
	[Fact]
	public void ToggleWrapsAndHpTurnsRed() {
		HeroDeployView v = View();
		v.Init(L(null, "h1", "h3", null, "h4"), new List<MsgHero>(), 5);
		TestGame.Frames();
		Assert.NotEqual(Color.red, v.totalHp.color);
		v.Select(3);
		v.ToggleSelection(H("h2"));
		Assert.Equal(0, v.GetSelectionIndex());
		Assert.Equal(Color.red, v.totalHp.color);
		v.ToggleSelection(H("h6"));
		Assert.Equal(0, v.GetSelectionIndex());
		v.ToggleSelection(H("h2"));
		Assert.Equal("h6,h1,h3,-,h4", Ids(v));
		Assert.Equal(3, v.GetSelectionIndex());
		Assert.NotEqual(Color.red, v.totalHp.color);
	}

	// PVE places the saved ids by slot; a missing id, "None" or a dead hero empties the slot.
	[Fact]
	public void PveUsesSavedIds() {
		HeroDeployView v = View();
		v.Init(L("h1", "h2", "h3", "h4", "h6"), null, 5);
		TestGame.Frames();
		string[] ids = { "h3", "hX", "None", "h1", "h5" };
		for (int i = 0; i < 5; i++) {
			PrefId.MY_HEROS[i].SetString(ids[i]);
		}
		int loaded = 0;
		v.Init2(Net.Instance.GetHeroes().GetHeroes(), new List<MsgHero>(), "PVE", () => loaded++);
		TestGame.Frames();
		Assert.Equal("h3,-,-,h1,-", Ids(v));
		Assert.Equal(new List<int> { 0, 3 }, v.GetSlotIndex());
		Assert.Same(v.heroSlots[3], v.GetSlotHero("h1"));
		Assert.Equal(1, loaded);
	}

	static HeroLevelProgressAnim Bar() {
		TestGame.Reset();
		return Player.Create<HeroLevelProgressAnim>();
	}

	static HeroLevelProgressData ThreeToFive() {
		return new HeroLevelProgressData { oldLevel = 3, oldProgress = 0.5f, destLevel = 5, destProgress = 0.2f, maxLevel = 10 };
	}

	// Level 3 at 50% fills through level 4 to level 5 at 20%: two level-up effects, one callback.
	[Fact]
	public void LevelUpThreeToFive() {
		HeroLevelProgressAnim anim = Bar();
		int done = 0;
		anim.Begin(ThreeToFive(), () => done++);
		TestGame.Frames(50);
		Assert.Equal("Lv.4", anim.level.text);
		Assert.Equal(0, done);
		TestGame.Frames(100);
		Assert.Equal("Lv.5", anim.level.text);
		Assert.Equal("20%", anim.per.text);
		Assert.Equal(0.2f, anim.progress.GetValue(2));
		Assert.Equal(2, anim.particle.playCount);
		Assert.Equal(1, done);
	}

	// Skip shows the end at once and completes on the next frame; each Begin calls back only its own callback, once.
	[Fact]
	public void SkipAndOneCallbackPerBegin() {
		HeroLevelProgressAnim anim = Bar();
		int first = 0, second = 0;
		anim.Begin(ThreeToFive(), () => first++);
		TestGame.Frames(2);
		Assert.True(anim.Skip());
		Assert.Equal("Lv.5", anim.level.text);
		Assert.Equal("20%", anim.per.text);
		TestGame.Frames(5);
		Assert.Equal(1, first);
		Assert.False(anim.Skip());
		anim.Begin(ThreeToFive(), () => second++);
		TestGame.Frames(150);
		Assert.Equal(1, first);
		Assert.Equal(1, second);
	}
}
