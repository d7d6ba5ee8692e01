using System.Linq;
using LitJson;
using TapjoyUnity;
using UnityEngine;
using Xunit;

public class LoginTests {
	static bool Shown<T>() where T : Component {
		return Player.Find<T>(typeof(T).Name).Exists(c => c.gameObject.activeInHierarchy);
	}

	// Two planets: picker, pick, start, notice, agree -> city; a second start takes the saved planet (p2) with no picker; new-user event once.
	[Fact]
	public void LoginPicksPlanetThenReusesIt() {
		TestGame.Reset();
		Sway.Events.Clear();
		Application.LoadLevel("login");
		TestGame.Frames();
		Assert.True(Shown<PlanetServerPopup>());
		TestGame.Tap("planet_1");
		Assert.Equal("Server 2", TestGame.Text("serverNo"));
		Assert.Equal("Mars", TestGame.Text("serverName"));
		TestGame.Tap("startButton");
		Assert.True(Shown<MenuPopup>());
		Player.Key(KeyCode.Escape);
		TestGame.Frames();
		TestGame.Tap("agree_button");
		Assert.Equal("city", Application.loadedLevelName);
		Player.Reset();
		TestGame.LogInToCity();
		Assert.Single(Sway.Events, e => e.Key == "reg_new_user");
		Assert.Equal(new[] { "p2", "p2" }, Sway.Events.Where(e => e.Key == "login").Select(e => e.Value["planet"]));
	}

	// DEV zone: no address -> error popup that retries; one address and one planet used directly; several -> DPServerPopup.
	[Fact]
	public void DevAddressList() {
		string zone = BuildConfig.ZONE;
		BuildConfig.ZONE = "DEV";
		try {
			TestGame.Reset();
			JsonData platform = API.World.Data["platform"];
			platform["server"] = "{\"address_infos\":[]}";
			API.World.Data["planets"] = JsonMapper.ToObject("[{\"Id\":\"p2\",\"Name\":\"Mars\"}]");
			Application.LoadLevel("login");
			TestGame.Frames();
			platform["server"] = "{\"address_infos\":[{\"name\":\"a\",\"address_str\":\"http://a\"}]}";
			TestGame.Tap("ErrorMessagePopup/ok_button");
			Assert.False(Shown<PlanetServerPopup>());
			Assert.True(Shown<MenuPopup>());
			TestGame.Reset();
			API.World.Data["platform"]["server"] = "{\"address_infos\":[{\"name\":\"x\",\"address_str\":\"\"},{\"name\":\"b\",\"address_str\":\"http://b\"}]}";
			Application.LoadLevel("login");
			TestGame.Frames();
			TestGame.Tap("server_1");
			Assert.False(Shown<DPServerPopup>());
			Assert.True(Shown<PlanetServerPopup>());
		} finally {
			BuildConfig.ZONE = zone;
		}
	}

	// A failed sign-up shows its error and blocks no more; EC_0133 opens SecessionPopup; a CDN address that is no URL shows an error popup, and its OK quits.
	[Fact]
	public void LoginErrors() {
		TestGame.Reset();
		Application.LoadLevel("login");
		TestGame.Frames();
		TestGame.Tap("planet_0");
		API.World.Data["planets"][0]["Id"] = "p9";
		TestGame.Tap("startButton");
		Assert.True(Shown<ErrorMessagePopup>());
		Assert.False(NetSyncBlocker.IsBlocking());
		TestGame.Reset();
		API.World.Data["lord"]["Withdrawn"] = true;
		Application.LoadLevel("login");
		TestGame.Frames();
		TestGame.Tap("planet_0");
		TestGame.Tap("startButton");
		Assert.True(Shown<SecessionPopup>());
		Assert.False(Shown<MenuPopup>());
		TestGame.Reset();
		API.World.Data["platform"]["cdn"] = "cdn";
		Application.LoadLevel("login");
		TestGame.Frames();
		Assert.False(Shown<PlanetServerPopup>());
		Assert.False(Player.QuitRequested);
		TestGame.Tap("MessagePopup/ok_button");
		Assert.True(Player.QuitRequested);
	}

	// Tracking goes out in order, one action per duration (0.5 s = 15 frames).
	[Fact]
	public void TrackingIsPaced() {
		TestGame.Reset();
		Tapjoy.Sent.Clear();
		for (int i = 0; i < 3; i++) {
			TapjoyBridge.TrackEvent("c", "e" + i);
		}
		TestGame.Frames(8);
		foreach (int n in new[] { 0, 1, 2, 3, 3 }) {
			Assert.Equal(n, Tapjoy.Sent.Count);
			TestGame.Frames(17);
		}
		Assert.Equal("TrackEvent(c, e0, 1)", Tapjoy.Sent[0]);
		Assert.Equal("TrackEvent(c, e2, 1)", Tapjoy.Sent[2]);
	}
}
