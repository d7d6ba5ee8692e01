using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class ColosseumLobbyTests {
	static LitJson.JsonData Colo { get { return API.World.Data["colosseum"]; } }

	static bool Shown<T>() where T : Component {
		return Player.Find<T>(typeof(T).Name).Exists(p => p.gameObject.activeInHierarchy);
	}

	static void Enter() {
		Application.LoadLevel("colosseum");
		Frames();
	}

	[Fact] // friends with a record and best > 0 (the player too), best first; a cell opens that lord's info
	public void LobbyListsFriendsBestFirst() {
		Reset();
		LogInToCity();
		Tap("colosseum_btn");
		Assert.Equal(3, Get<Transform>("socialGrid").childCount);
		Assert.Equal(new[] { "5 wins", "3 wins", "2 wins" }, new[] { 0, 1, 2 }.Select(i => Text("socialGrid/cell" + i + "/winCount")));
		Tap("socialGrid/cell0/button");
		Assert.True(Shown<FriendInfoPopup>());
		Assert.Equal("Ann", Text("FriendInfoPopup/title"));
		Assert.Equal("Ann Lv.7", Text("FriendInfoPopup/text"));
	}

	[Fact] // a raised best boasts once of a friend strictly between the old and new record, once the player's own user is known
	public void RaisedBestBoastsOnce() {
		Reset();
		var friends = API.World.Data["social_friends"];
		friends[0]["Colosseum_win_count_best"] = 3;
		friends[1]["Colosseum_win_count_best"] = 4;
		LogInToCity();
		Enter();
		Colo["Win_count_best"] = 4;
		Enter();
		Assert.False(Shown<ColoBoastPopup>());
		friends[0]["Colosseum_win_count_best"] = 5;
		Colo["Win_count_best"] = 6;
		var users = API.World.Data["platform"]["users"];
		var me = users[DPLEx.GetSocialType()];
		users[DPLEx.GetSocialType()] = null;
		Enter();
		Assert.False(Shown<ColoBoastPopup>());
		Assert.Equal(2, Get<Transform>("socialGrid").childCount);
		users[DPLEx.GetSocialType()] = me;
		Enter();
		Assert.True(Shown<ColoBoastPopup>());
		Assert.Equal("You passed Ann's best of 5 wins with 6 wins!", Text("ColoBoastPopup/text"));
		Enter();
		Assert.False(Shown<ColoBoastPopup>());
	}

	[Fact] // an unfinished battle is resumed in the battle scene, with no error from the lobby
	public void UnfinishedBattleResumes() {
		Reset();
		Colo["Status"] = "BATTLE";
		Colo["Battle_id"] = "colo-7";
		Colo["Option_id"] = "o1";
		LogInToCity();
		var console = System.Console.Out;
		var log = new System.IO.StringWriter();
		System.Console.SetOut(log);
		try {
			Enter();
		} finally {
			System.Console.SetOut(console);
		}
		Assert.Equal("battle", Application.loadedLevelName);
		Assert.DoesNotContain("[Error]", log.ToString());
	}

	[Fact] // a non-idle entry opens the options, shows the win counter only above 1 and never boasts
	public void NonIdleOpensOptions() {
		Reset();
		Colo["Status"] = "SELECT";
		Colo["Win_count"] = 1;
		LogInToCity();
		Enter();
		Assert.True(Shown<ColoOptionPopup>());
		Assert.False(Get<Transform>("winCountObj").gameObject.activeSelf);
		Colo["Win_count"] = 2;
		Colo["Win_count_best"] = 6;
		Enter();
		Assert.False(Shown<ColoBoastPopup>());
		Assert.True(Get<Transform>("winCountObj").gameObject.activeSelf);
		Assert.Equal("2 wins in a row", Text("winCount"));
	}

	[Fact] // enter: idle -> party select, else -> options
	public void EnterButtonByStatus() {
		Reset();
		LogInToCity();
		Enter();
		Tap("enter_btn");
		Assert.True(Shown<ColoSelectPopup>());
		Player.Key(KeyCode.Escape);
		Frames();
		Colo["Status"] = "SELECT";
		Tap("enter_btn");
		Assert.False(Shown<ColoSelectPopup>());
		Assert.True(Shown<ColoOptionPopup>());
	}
}
