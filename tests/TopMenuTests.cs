using System.Collections.Generic;
using UnityEngine;
using Xunit;
using config.ex;

public class TopMenuTests {
	public class HidePopup : PlainPopup {
		public override TopMenu.UI_MODE GetUiMode() {
			return TopMenu.UI_MODE.HIDE;
		}
	}

	static TopMenu City() {
		TestGame.LogInToCity();
		return TestGame.Get<TopMenu>("TopMenu");
	}

	static bool Open<T>() where T : PopupBase {
		List<T> p = Player.Find<T>(typeof(T).Name);
		return p.Count == 1 && p[0].gameObject.activeSelf;
	}

	// The back button hides itself on use; the layout would show it again.
	static void Back() {
		TestGame.Get<UIButton>("back_btn").gameObject.SetActive(true);
		TestGame.Tap("back_btn");
	}

	// In the city the bar shows the world's lord; a button opens its popup and back closes it.
	[Fact]
	public void CityShowsLord() {
		TestGame.Reset();
		City();
		Assert.Equal("Villain", TestGame.Text("TopMenu/lordName"));
		Assert.Equal("5", TestGame.Text("lordLevel"));
		Assert.Equal("5,000", TestGame.Text("goldLabel"));
		Assert.Equal("3,000", TestGame.Text("foodLabel"));
		Assert.Equal("40", TestGame.Text("runeCount"));
		TestGame.Tap("gold_button");
		Assert.True(Open<AccountPopup>());
		Assert.Equal("Villain\ngold 5000\nfood 3000\nrune 40", TestGame.Text("AccountPopup/text"));
		Assert.Equal("Account", TestGame.Text("labelTitle"));
		TestGame.Tap("back_btn");
		Assert.False(Open<AccountPopup>());
	}

	static string Labels(TopMenu tm) {
		return string.Join(",", System.Array.ConvertAll(tm.grid_label.GetComponentsInChildren<ShopLabelCell>(), c => c.label.text));
	}

	// The first of each label, at most two; none during the initial tutorial.
	[Fact]
	public void ShopLabelsDedupeAndCap() {
		TestGame.Reset();
		TopMenu tm = City();
		Assert.Equal("SALE,NEW", Labels(tm));
		var list = new List<string> { "A", "A", "B", "C" }.ConvertAll(l => new MsgShopLabel { Label = l });
		EventComponent.SendEvent("shopevent.chagned", list);
		Assert.Equal("A,B", Labels(tm));
		PrefId.INITIAL_TUTORIAL.SetBool(true);
		EventComponent.SendEvent("shopevent.chagned", list);
		Assert.Equal("", Labels(tm));
	}

	// A completed general quest is featured; claiming it pays, shows its reward and picks again.
	[Fact]
	public void FeaturedQuestClaim() {
		TestGame.Reset();
		API.World.Data["quests"][0]["Is_completed"] = false;
		API.World.Data["quests"][2]["Type_quest"] = "GENERAL";
		for (int i = 0; i < 4; i++) {
			API.World.Data["quests"].Add(API.World.Data["quests"][1]);
		}
		TopMenu tm = City();
		Assert.Equal("Log in", tm.achievement.text);
		TestGame.Tap("complete_btn");
		Assert.True(Open<CompletePopup>());
		Assert.Contains("Food 100", TestGame.Text("CompletePopup/text"));
		Assert.Equal("3,100", TestGame.Text("foodLabel"));
		Assert.Equal(1, tm.particle.playCount);
		Assert.NotEqual("Log in", tm.achievement.text);
		Assert.False(TestGame.Get<UIButton>("complete_btn").gameObject.activeSelf);
	}

	// Back: the top popup first, then the callback, then the quit popup in the city, the city elsewhere.
	[Fact]
	public void BackPriority() {
		TestGame.Reset();
		TopMenu tm = City();
		int calls = 0;
		tm.backCallback = () => calls++;
		TestGame.Tap("setting_btn");
		Back();
		Assert.False(Open<SettingPopup>());
		Assert.Equal(0, calls);
		Back();
		Assert.Equal(1, calls);
		tm.backCallback = null;
		Back();
		Assert.True(Open<ConfirmPopup>());
		Assert.Equal("Quit the game?", TestGame.Text("ConfirmPopup/text"));
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		Application.LoadLevel("colosseum");
		TestGame.Frames();
		Back();
		Assert.Equal("city", Application.loadedLevelName);
	}

	static void Mode(TopMenu tm, string key, bool slide) {
		Assert.Equal(new[] { key }, tm.modeSwitch.Keys);
		Assert.Equal(slide, tm.slidePanel.gameObject.activeSelf);
	}

	// Each popup's UI mode sets the layout on open and, for the one below, on close, with its title; none open: the scene's.
	[Fact]
	public void UiModeLayouts() {
		TestGame.Reset();
		TopMenu tm = City();
		Mode(tm, "CITY", true);
		TestGame.Tap("setting_btn");
		Mode(tm, "BACK_BUTTON", false);
		TestGame.Tap("quest_button");
		Mode(tm, "TAB_POPUP", true);
		TestGame.Tap("booster_btn");
		Mode(tm, "TAB_POPUP", true);
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		PopupManager.Open<HidePopup>();
		Mode(tm, "HIDE", false);
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		Mode(tm, "TAB_POPUP", true);
		for (int i = 0; i < 2; i++) {
			Player.Key(KeyCode.Escape);
			TestGame.Frames();
		}
		Mode(tm, "CITY", true);
		Assert.Equal("Setting", TestGame.Text("labelTitle"));
	}

	// A box open at scene start is marked; gold gets SLOT_MACHINE_REWARD, a card PRESENT_SEND; with none left the text alone and the info popup.
	[Fact]
	public void DailyRewardSubtitle() {
		TestGame.Reset();
		API.World.Data["time_box"]["Time_left"] = 0;
		API.World.Data["time_box"]["Steps"][1]["Wait"] = 0;
		TopMenu tm = City();
		Assert.True(tm.objDaily.activeSelf);
		TestGame.Tap("daily_btn");
		Assert.StartsWith("You got a reward!\n", TestGame.Text("CompletePopup/text"));
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		TestGame.Tap("daily_btn");
		Assert.StartsWith("Sent to your presents.\n", TestGame.Text("CompletePopup/text"));
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		Assert.Equal("Daily reward", TestGame.Text("dailyTimer/label"));
		TestGame.Tap("daily_btn");
		Assert.True(Open<ConnectedRewardPopup>());
	}
}
