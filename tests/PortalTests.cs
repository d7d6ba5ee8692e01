/*
 * Exercises the portal requests of Net.Instance once TestGame has reset the game and logged in to
 * the city: scouting, attacking and retreating from a spot, the portal index, an unknown spot and
 * logout. Each request reports through a success callback and an error callback. Call turns those
 * into a returned response and fails the test on any error, so it relies on a callback having run
 * before the request returns.
 */
using System.Collections.Generic;
using com.evlalix.network;
using Xunit;

public class PortalTests {
	static Net N { get { return Net.Instance; } }

	/// <summary>
	/// Gives send a success callback that stores the response and an error callback that fails the
	/// test with the code and message. The NotNull check fails if neither callback ran before send
	/// returned.
	/// </summary>
	static T Call<T>(System.Action<System.Action<T>, ErrorCallback> send) {
		T got = default(T);
		send(r => got = r, (c, m, mc) => Assert.Fail(mc + " " + m));
		Assert.NotNull(got);
		return got;
	}

	// scout, attack, retreat a sample spot: world times come back local, the lord's change is sent
	[Fact]
	public void ScoutAttackRetreat() {
		TestGame.Reset();
		API.World.Data["spots"][0]["Power"] = 200;
		TestGame.LogInToCity();
		TestGame.Frames(90);
		int changed = 0;
		System.Action onLordChanged = () => changed++;
		// The listener is removed before the count is checked, so only lord.changed events raised
		// by the scout and attack requests are counted. Exactly one is expected.
		EventComponent.RegisterListener("lord.changed", onLordChanged);
		var scout = Call<MsgPortalScoutResponse>((ok, err) => N.ScoutSpot("s1", ok, err));
		Assert.Equal("e1", scout.Heroes[0].Id);
		var atk = Call<MsgPortalAttackResponse>((ok, err) => N.AttackSpot("s1", new List<string> { "h1", "h2" }, ok, err));
		Assert.Equal("L100", atk.Report.Winner_id);
		Assert.Equal(200, atk.Heroes[1].Hp_full_in);
		Assert.Equal(3600, N.GetLord().Peace_time);
		EventComponent.DeregisterListener("lord.changed", onLordChanged);
		Assert.Equal(1, changed);
		var ret = Call<MsgPortalRetreatResponse>((ok, err) => N.RetreatSpot("s1", ok, err));
		Assert.Equal("", ret.Spot.Owner_id);
		Assert.Equal(200, ret.Heroes[1].Hp_full_in);
	}

	// a report without rewards gets an empty list; index times come back local
	[Fact]
	public void Preprocess() {
		TestGame.Reset();
		TestGame.LogInToCity();
		TestGame.Frames(90);
		var atk = Call<MsgPortalAttackResponse>((ok, err) => N.AttackSpot("s1", new List<string> { "h1" }, ok, err));
		Assert.Equal("s1", atk.Report.Winner_id);
		Assert.Empty(atk.Report.Rewards);
		Assert.Equal(LocalTime.Now, atk.Report.Created_at);
		var idx = Call<MsgPortalIndexResponse>((ok, err) => N.GetPortalIndex(ok, err));
		Assert.Equal(1800, idx.Devan_elite.Appears_in);
		Assert.Equal(86400, idx.Legions[0].War_ends_in);
	}

	// an unknown spot reaches the error callback; logout ends the session
	[Fact]
	public void FailureAndLogout() {
		TestGame.Reset();
		TestGame.LogInToCity();
		string code = null;
		// These callbacks write to code directly instead of going through Call, because the error
		// path is the expected one here.
		N.ScoutSpot("s9", r => code = "ok", (c, m, mc) => code = mc);
		Assert.Equal("EC_SPOT", code);
		bool loggedOut = false;
		N.Logout(() => loggedOut = true);
		Assert.True(loggedOut);
		Assert.Null(N.GetLord());
		// After logout the same kind of request must reach the error callback with the auth code
		// instead of succeeding.
		N.GetPortalIndex(r => code = "ok", (c, m, mc) => code = mc);
		Assert.Equal("EC_AUTH", code);
	}
}
