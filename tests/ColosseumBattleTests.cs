using UnityEngine;
using Xunit;

public class ColosseumBattleTests {
	static void Lobby() {
		TestGame.LogInToCity();
		TestGame.Tap("colosseum_btn");
		TestGame.Frames(30);
	}

	static bool Open<T>() where T : Component {
		return Player.Find<T>(typeof(T).Name).Exists(p => p.gameObject.activeInHierarchy);
	}

	static bool On(int cell) {
		return TestGame.Get<UIToggle>("heroGrid/cell" + cell + "/toggle").value;
	}

	static void Pick(params int[] cells) {
		foreach (var i in cells) {
			TestGame.Tap("heroGrid/cell" + i + "/button");
		}
	}

	// Lobby -> 4 heroes -> caution OK -> doors -> a door -> battle -> result with the streak.
	[Fact]
	public void PartyDoorResult() {
		TestGame.Reset();
		Lobby();
		TestGame.Tap("enter_btn");
		Pick(5, 6, 7);
		Assert.Equal("4 / 7", TestGame.Text("selectedCount"));
		TestGame.Tap("select_btn");
		Assert.Equal(Message.Get("5501", 7, 4), TestGame.Text("ConfirmPopup/text"));
		TestGame.Tap("ConfirmPopup/ok_button");
		Assert.False(Open<ColoSelectPopup>());
		Assert.True(Open<ColoOptionPopup>());
		TestGame.Tap("ColoOptionPopup/grid/cell0/button");
		TestGame.Frames(30);
		Assert.Equal("battle", Application.loadedLevelName);
		Assert.Equal(Message.Get("5495", 1), TestGame.Text("ColoResultPopup/resultTxt"));
		Assert.Equal("Gold 500", TestGame.Text("ColoResultPopup/rwdName"));
	}

	// Rank button: range, top share and one-rank plans with their rewards, and my rank.
	[Fact]
	public void RankingPlans() {
		TestGame.Reset();
		API.World.Data["colosseum"]["Reward_plans"][1]["Rank_min"] = 4;
		Lobby();
		TestGame.Tap("rank_btn");
		Assert.Equal("1", TestGame.Text("tab/rwdGrid/cell0/rankOne"));
		Assert.Equal("4 ~ 10", TestGame.Text("tab/rwdGrid/cell1/rankRange"));
		Assert.Equal("~5%", TestGame.Text("tab/rwdGrid/cell2/rankRange"));
		Assert.Equal("True", TestGame.Get<mulova.scene.ObjSwitch>("cell0/rankSwitch").Keys[0]);
		Assert.Equal("False", TestGame.Get<mulova.scene.ObjSwitch>("cell2/rankSwitch").Keys[0]);
		Assert.Equal("Gold 5000", TestGame.Text("cell1/rwdGrid/cell1/text"));
		Assert.Equal(Message.Get("5565", 12), TestGame.Text("ColoRankingPopup/tab/ranking"));
	}

	// At selectMax a new pick replaces the last one: its model, circle and toggle move over.
	[Fact]
	public void CapReplacesLastPick() {
		TestGame.Reset();
		API.World.Data["heroes"][4]["Hp_full_in"] = 0;
		Lobby();
		TestGame.Tap("enter_btn");
		Assert.False(On(7));
		Assert.Equal("107", TestGame.Text("slots6/label"));
		Pick(7);
		Assert.True(On(7));
		Assert.False(On(6));
		Assert.Equal("7 / 7", TestGame.Text("selectedCount"));
		Assert.Equal("108", TestGame.Text("slots6/label"));
		Pick(0);
		Assert.Equal("6 / 7", TestGame.Text("selectedCount"));
		Assert.Equal(0.4f, TestGame.Get<UITexture>("groundCircles0").alpha);
		Assert.Equal(1f, TestGame.Get<UITexture>("groundCircles6").alpha);
	}

	// Under 7 the caution asks; cancel keeps the player in the select popup.
	[Fact]
	public void CautionCancelDoesNotEnter() {
		TestGame.Reset();
		Lobby();
		TestGame.Tap("enter_btn");
		Pick(0);
		TestGame.Tap("select_btn");
		TestGame.Tap("ConfirmPopup/cancel_button");
		Assert.True(Open<ColoSelectPopup>());
		Assert.False(Open<ColoOptionPopup>());
		Assert.Equal("IDLE", (string)API.World.Data["colosseum"]["Status"]);
	}

	// Too little morale opens the morale shop instead of entering.
	[Fact]
	public void MoraleShortfallBuysMorale() {
		TestGame.Reset();
		API.World.Data["lord"]["Morale"] = 1;
		Lobby();
		TestGame.Tap("enter_btn");
		TestGame.Tap("select_btn");
		Assert.True(Open<BuyResourcePopup>());
		Assert.Equal("Morale Wine", TestGame.Text("BuyResourcePopup/grid/cell0/itemName"));
		Assert.False(Open<ColoOptionPopup>());
		Assert.Equal("IDLE", (string)API.World.Data["colosseum"]["Status"]);
	}

	// The deck saved on enter is selected again on the next open.
	[Fact]
	public void SavedDeckRestored() {
		TestGame.Reset();
		Lobby();
		TestGame.Tap("enter_btn");
		Pick(0, 1, 2);
		TestGame.Tap("select_btn");
		TestGame.Tap("ConfirmPopup/ok_button");
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		API.World.Data["colosseum"]["Status"] = "IDLE";
		TestGame.Tap("enter_btn");
		Assert.Equal("4 / 7", TestGame.Text("selectedCount"));
		Assert.True(On(3) && On(5) && On(6) && On(7));
		Assert.False(On(0) || On(1) || On(2));
	}

	// A won door without reward (empty or none) shows 8057 and a white shine; a lost one 5497 and a blue shine.
	[Fact]
	public void WinVersusLoss() {
		foreach (var (door, win, reward) in new[] { (2, true, true), (2, true, false), (0, false, true) }) {
			TestGame.Reset();
			API.World.Data["colosseum"]["Status"] = "SELECT";
			API.World.Data["colosseum"]["Party"].Add("h1");
			Lobby();
			if (!reward) {
				API.World.Data["colosseum"]["Options"][2]["Reward"] = null;
			}
			TestGame.Tap("ColoOptionPopup/grid/cell" + door + "/button");
			TestGame.Frames(30);
			Assert.Equal(win ? Message.Get("8057", 1) : Message.Get("5497"), TestGame.Text("resultTxt"));
			Assert.Equal(win ? Color.white : new Color(0, 0.5f, 1f), TestGame.Get<UITexture>("shine").color);
			Assert.Equal("", TestGame.Text("ColoResultPopup/rwdName"));
		}
	}
}
