/*
 * Runs the server side of login after platform sign-up. Login stores the end callback and goes
 * through server address selection, planet selection, game-server sign-up and game-server login in
 * that order. Each failure path sends control back to SelectDP. The planet field links the steps:
 * it is filled from the list or the popup, and SignUpGameServer needs it. The start button also
 * calls SignUpGameServer, which is how a planet picked by hand is used. After login, third-party
 * libraries get the lord's details, and the callback receives the paid rune amounts, sometimes
 * only after a notice popup.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using mulova.ex;
using mulova.net;
using mulova.log;
using mulova.scene;
using TapjoyUnity;

public class LoginServerProcess : MonoBehaviour {
	public static readonly Loggerx log = SceneBase.log;
	public UILabel serverNo, serverName; // not Text, because need to change Font dynamically
	public ObjSwitch loginSwitch;
	public UIButton startButton;
	// status
	private Action<IList<int>> endCallback; 
	/// <summary>
	/// Chosen planet, set in SelectPlanetServer and read by every later step.
	/// </summary>
	private MsgPlanet planet;

	private void Start() {
		loginSwitch.Set(false);
		// The start button goes straight to game-server sign-up with whatever planet is currently
		// selected.
		startButton.SetCallback(SignUpGameServer, false);
	}

	public void Login(Action<IList<int>> callback) {
		// Kept until LoginGameServer succeeds, then called once with the paid rune amounts.
		this.endCallback = callback;
		SelectDP();
	}

	#region Planet Process
	private void SelectDP() {
		// In the DEV zone the server address setting holds a JSON list of addresses. Elsewhere it
		// is used as a single address.
		if (BuildConfig.ZONE == "DEV")
		{
			var addressList = GetDPAddressList();
			// An empty list shows an error popup whose callback runs SelectDP again, so this
			// retries until an address exists.
			if (addressList.address_infos.IsEmpty())
			{
				DPL.Result result = new DPL.Result(DPL.Status.NetworkFailed, "No server", "No server");
				OpenErrorPopup(result, SelectDP);
			}
			else if (addressList.address_infos.Count == 1)
			{
				Net.Instance.SetAddress(addressList.address_infos[0].address_str);
				SelectPlanetServer();
			}
			else
			{
				// With several addresses the player picks one in the popup, and planet selection
				// continues when it closes.
				DPServerPopup.Open(delegate(DPServerPopup p)
				{
					SelectPlanetServer();
				});
			}
		}
		else
		{
			string dpAddress = PlatformBridge.Inst.GetServerAddress();
			Net.Instance.SetAddress(dpAddress);
			SelectPlanetServer();
		}
	}

	private void SelectPlanetServer() {
		Net.Instance.GetPlanetList(delegate(MsgAuthPlanetlistResponse res) {
			// A single planet is taken automatically. Otherwise auto-login looks up the saved
			// server name.
			if (res.Planet_list.Count == 1) {
				planet = res.Planet_list[0];
			}  else {
				if(config.ex.GamePrefs.GetBool(PrefId.AUTO_LOGIN, false)) {
					string serverName = config.ex.GamePrefs.GetString(PrefId.SERVER_NAME, string.Empty);
					// List.Find returns null when no planet matches the saved name, which leads to
					// the selection popup below.
					planet = res.Planet_list.Find( delegate(MsgPlanet p) {
						return p.Name == serverName;
					});
				}
			}
			if(planet != null) {
				SignUpGameServer();
			} else {
				// When the popup is used, sign-up waits for the start button instead of starting
				// here.
				PlanetServerPopup.closable = false;
				PlanetServerPopup.Open(res, delegate(PlanetServerPopup p){
					loginSwitch.Set(true);
					planet = p.GetPlanet();
					int index = res.Planet_list.FindIndex(delegate(MsgPlanet p2) {
						return p2.Name == planet.Name;
					});
					// The label shows a one-based position: the third planet in the list, index 2,
					// shows 3.
					serverNo.SetMessage("2965", index+1);
					this.serverName.SetText(planet.Name);
				});
			}
		}, delegate(int code, string msg, string msgCode) {
			// A failed planet-list request starts again from address selection.
			SelectDP();
		});
	}

	private void SignUpGameServer() {
		if(planet != null) {
			// The blocker is hidden only on success. On failure the error popup's SelectDP
			// callback restarts the flow.
			NetSyncBlocker.Show(this);
			log.Info("Signing up game server");
			Net.Instance.SignUp(planet.Id, delegate(MsgAuthSignupdpResponse res) {
				log.Debug("Logged in {0}", planet.Id);
				NetSyncBlocker.Hide(this);
				LoginGameServer();
			}, delegate (int i, string s, string mc) {
				ErrorMessagePopup.OpenNetErrorPopup(i, s, mc, SelectDP);
			});
		} else {
			SceneBase.log.Error("No planet is selected");
		}
	}

	private void LoginGameServer() {
		log.Info("Logging in game server");
		Net.Instance.LogIn(delegate (MsgAuthLogin2Response res) {
			log.Debug("Logged in game server");
			InitLibraries();
			// A notice is shown only when banners exist and the player is not in the initial
			// tutorial. The callback then waits until the notice closes.
			if (Net.Instance.GetSetting().Url_setting.Notice_banners.IsNotEmpty() && !TutorialManager.Inst.IsInitialTutorial())
			{
				MenuPopup.ShowNotice(false, ()=>endCallback(res.Paid_rune_amounts));
			}
			else
			{
				endCallback(res.Paid_rune_amounts);
			}
			// Auto-login is turned on as soon as the server login succeeds, even if the callback
			// is still waiting on the notice popup.
			config.ex.GamePrefs.SetBool(PrefId.AUTO_LOGIN, true);
		}, delegate(int i, string s, string mc) {
			// This one error code opens the secession popup with no retry. Every other code goes
			// back to SelectDP.
			if(mc.EqualsEx("EC_0133")) {
				SecessionPopup.Open(null);
			} else {
				ErrorMessagePopup.OpenNetErrorPopup(i, s, mc, SelectDP);
			}
		});
	}
	#endregion

	private void InitLibraries() {
		MsgLord lord = Net.Instance.GetLord();
		UnityCloudBridge.Init(lord.Name);
		CrittercismBridge.SetUsername(lord.Id);
		// set events
		CrittercismBridge.SetValue("BundleVersion", BuildConfig.VERSION);
		CrittercismBridge.SetValue("Address", PlatformBridge.Inst.GetServerAddress());
		// BUILD_TIME is read as ticks. Format MMddTHHmm keeps the T as written, so March 5 at
		// 14:07 becomes 0305T1407.
		DateTime buildTime = new DateTime(BuildConfig.BUILD_TIME);
		if(core.ex.Platform.isReleaseBuild) {
			CrittercismBridge.SetValue("BuildTime", buildTime.ToString("MMddTHHmm"));
		} else {
			CrittercismBridge.SetValue("BuildTime", buildTime.ToString("MMddTHHmm"));
			// The revision is cut to at most 7 characters. A 40-character hash keeps its first 7,
			// and a 5-character one stays whole.
			CrittercismBridge.SetValue("Rivision", BuildConfig.REVISION.Substring(0, Math.Min(BuildConfig.REVISION.Length, 7)));
		}
		CrittercismBridge.SetValue("Name", Net.Instance.GetLord().Name);
		CrittercismBridge.SetValue("Connected?", DPL.Core.AccountInfo.IsLinked(DPLEx.GetProvider()).ToString());
		CrittercismBridge.SetValue("PlanetId", config.ex.GamePrefs.GetString(PrefId.SERVER_NO, string.Empty));
		CrittercismBridge.SetValue("PlanetName", config.ex.GamePrefs.GetString(PrefId.SERVER_NAME, string.Empty));
		CrittercismBridge.SetValue("Market", DPLEx.GetMarketStr());
		// Tapjoy
		if (Tapjoy.IsConnected)
		{
			// Cohort slot 1 is HasLegion only when Legion_id is non-null and non-empty.
			TapjoyBridge.SetUserCohort(1, (lord.Legion_id != null && lord.Legion_id.IsNotEmpty()) ? "HasLegion" : "NonLegion");
			TapjoyBridge.SetUserID(lord.Id);
		}
		// Appsflyer
		AppsflyerBridge.SetUserId(lord.Id);
		// HelpShift
		HelpshiftBridge.SetUserIdentifier(lord.Id);
		// Dialogue Navigation
		Navigator.Instance.SetEvent();
		// Upload Score
		if (DPL.Core.AccountInfo.IsLinked(DPLEx.GetProvider()))
		{
			DPL.Core.ReportScore(DPLEx.GetProvider(), Net.Instance.GetLord().Villains_fame);
		}
	}

	#region Utility
	private void OpenErrorPopup(DPL.Result result, Action callback)
	{
		// The platform status enum value is passed negated as the error code, with an empty
		// message code.
		ErrorMessagePopup.OpenNetErrorPopup(-(int)result.status, result.message, string.Empty, callback);
	}

	public bool IsLoggedIn() {
		return DPL.Core.IsLoggedIn;
	}

	public static DPAddressList GetDPAddressList()
	{
		string dpAddress = PlatformBridge.Inst.GetServerAddress();
		// Parses the server address string with LitJson, so the string must be JSON with an
		// address_infos array.
		return LitJson.JsonMapper.ToObject<DPAddressList>(dpAddress);
	}
	#endregion
}

public class DPAddressList {
	public List<DPAddress> address_infos {get; set;}
}

public class DPAddress {
	public string name;
	public string address_str;
}
