using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Starts each test as a fresh install on the sample world (or the given one), and drives the frames as the player would.
static class TestGame {
	public static void Reset(string worldJson = null) {
		Player.Reset();
		PlayerPrefs.DeleteAll();
		if (worldJson == null) {
			API.World.Reset();
		} else {
			API.World.Load(worldJson);
		}
		DPL.Core.Reset();
		NetSyncBlocker.Clear();
	}

	public static void Frames(int n = 10) {
		Player.Step(n);
		Assert.Empty(Player.Errors);
	}

	// The one component of type T at that path (or unique end of it).
	public static T Get<T>(string path) where T : Component {
		List<T> found = Player.Find<T>(path);
		Assert.True(found.Count == 1, path + ": " + found.Count + " found");
		return found[0];
	}

	public static void Tap(string path) {
		Get<UIButton>(path).OnClick();
		Frames();
	}

	public static string Text(string path) {
		return Get<UILabel>(path).text;
	}

	// The program's start through the login scene to the city: picks the first planet when the planet picker shows, closes the notice.
	public static void LogInToCity() {
		Application.LoadLevel("login");
		Frames();
		if (Player.Find<UIButton>("planet_0").Count == 1) {
			Tap("planet_0");
			Tap("startButton");
		}
		if (Player.Find<MenuPopup>("MenuPopup").Count == 1) {
			Player.Key(KeyCode.Escape);
			Frames();
		}
		Tap("agree_button");
		Assert.Equal("city", Application.loadedLevelName);
	}
}
