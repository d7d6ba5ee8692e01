using com.evlalix.network;
using UnityEngine;
using Xunit;

public class LeagueItemTests {
	static bool Shown(string arrow) {
		return TestGame.Get<UIButton>("LeagueInfoPopup/" + arrow).gameObject.activeSelf;
	}

	static string Need() {
		return TestGame.Text("LeagueInfoPopup/grid/cell0/leagueLimitAdd");
	}

	// GOLD's row, title and both arrows
	[Fact]
	public void LeagueOpensTier() {
		TestGame.Reset();
		TestGame.LogInToCity();
		LeagueInfoPopup.Open("GOLD");
		TestGame.Frames();
		Assert.Equal("Gold League", TestGame.Text("LeagueInfoPopup/leagueTitle"));
		Assert.Equal("Gold", TestGame.Text("grid/cell0/leagueName"));
		Assert.Equal("Medals to promote : 60", TestGame.Text("grid/cell0/leagueLimit"));
		Assert.Equal("Peace time : 6%     Pillage bonus : 10%     Win bonus gold : 600", TestGame.Text("grid/cell0/leagueDesc"));
		Assert.True(Shown("btnLeft") && Shown("btnRight"));
	}

	// BRONZE hides left, JOKER hides right, an unknown tier shows both
	[Fact]
	public void LeaguePagingEnds() {
		TestGame.Reset();
		TestGame.LogInToCity();
		LeagueInfoPopup.Open("SILVER");
		TestGame.Tap("btnLeft");
		Assert.Equal("Bronze", TestGame.Text("grid/cell0/leagueName"));
		Assert.True(!Shown("btnLeft") && Shown("btnRight"));
		LeagueInfoPopup.Open("DIAMOND");
		TestGame.Tap("btnRight");
		Assert.Equal("Joker", TestGame.Text("grid/cell0/leagueName"));
		Assert.True(Shown("btnLeft") && !Shown("btnRight"));
		LeagueInfoPopup.Open("PLATINUM");
		TestGame.Frames();
		Assert.True(Shown("btnLeft") && Shown("btnRight"));
	}

	// ABS_VALUE as a rank, PER_VALUE as a percentage, none for an unset type
	[Fact]
	public void LeagueRequirementTexts() {
		TestGame.Reset();
		TestGame.LogInToCity();
		LeagueInfoPopup.Open("GOLD");
		TestGame.Frames();
		Assert.Equal(", Also needs : Rank 20%", Need());
		TestGame.Tap("btnLeft");
		Assert.Equal(", Also needs : Rank 500th", Need());
		TestGame.Tap("btnLeft");
		Assert.Equal("", Need());
	}

	// AP item: confirm, count drops; at zero the button is inactive and the server refuses a use
	[Fact]
	public void ApItemUse() {
		TestGame.Reset();
		TestGame.LogInToCity();
		TestGame.Tap("buy_ap_btn");
		for (int left = 1; left >= 0; left--) {
			TestGame.Tap("BuyResourcePopup/grid/cell0/useButton");
			TestGame.Tap("ConfirmPopup/ok_button");
			Assert.Equal("Owned : [" + (left > 0 ? "00ff00" : "ffffff") + "]" + left + "[-]", TestGame.Text("grid/cell0/itemCount"));
		}
		Assert.False(TestGame.Get<UIButton>("grid/cell0/useButton").isEnabled);
		string code = null;
		Net.Instance.UseItem("AP_10", 1, r => code = "ok", (c, m, mc) => code = mc);
		Assert.Equal("EC_ITEM_COUNT", code);
	}

	static int done;

	static void OpenTickets(long timeLeft) {
		TestGame.Reset();
		API.World.Data["tasks"][0]["Time_left"] = timeLeft;
		TestGame.LogInToCity();
		done = 0;
		BuyResourcePopup.Open(NavigatorCondiType.AP, new TaskTimer(Net.Instance.GetTasks()[0], t => done++));
		TestGame.Frames();
	}

	// a ticket that brings the timer to zero completes the task and closes the popup
	[Fact]
	public void TicketCompletesTask() {
		OpenTickets(200);
		TestGame.Tap("BuyResourcePopup/grid/cell0/useButton");
		TestGame.Tap("ConfirmPopup/ok_button");
		Assert.Equal(1, done);
		Assert.False(TestGame.Get<BuyResourcePopup>("BuyResourcePopup").gameObject.activeSelf);
	}

	// only the first ticket tap after opening asks to confirm; a cancelled one asks again
	[Fact]
	public void TicketConfirmsOnce() {
		OpenTickets(900);
		TestGame.Tap("BuyResourcePopup/grid/cell0/useButton");
		TestGame.Tap("ConfirmPopup/cancel_button");
		TestGame.Tap("BuyResourcePopup/grid/cell0/useButton");
		Assert.True(TestGame.Get<ConfirmPopup>("ConfirmPopup").gameObject.activeSelf);
		TestGame.Tap("ConfirmPopup/ok_button");
		Assert.Equal("The time was reduced.", TestGame.Text("TitleMessagePopup/text"));
		TestGame.Tap("TitleMessagePopup/ok_button");
		TestGame.Tap("BuyResourcePopup/grid/cell0/useButton");
		Assert.False(TestGame.Get<ConfirmPopup>("ConfirmPopup").gameObject.activeSelf);
		Assert.Equal("Owned : [00ff00]1[-]", TestGame.Text("grid/cell0/itemCount"));
		Assert.Equal(0, done);
	}
}
