/*
 * Drives the login screen. Init wires the background, touch and guest buttons, applies saved sound
 * settings and starts platform initialization. Once the platform reports that login is possible, a
 * short timer starts sign-up, either with the saved provider or with the platform default. A
 * successful sign-up turns the touch prompt off and hands over to LoginServerProcess. After the
 * law popup and advertise agreement, analytics are reported and the city scene loads. The touch
 * prompt and button handler are switched together by SetTouchToStart, which is how input is
 * blocked during sign-up.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using RuntimePlatformEx = mulova.env.RuntimePlatformEx;
using input.ex;
using mulova.asset;
using mulova.platform;
using PlanetId = System.String;

[RequireComponent(typeof(ButtonHandler))]
public class LoginScene : SceneBase
{
	/// <summary>
	/// Delay in seconds before automatic sign-up starts after platform initialization succeeds.
	/// </summary>
	public const float START_TIMEOUT = 0.1f;
	public const string BACKGROUND = "fg";
	private const string GUEST_BUTTON = "guest_btn";
	private const string LOGIN_BUTTON = "touch_btn";
	/// <summary>
	/// While this is false, both guest-button expressions below evaluate to false, so the guest
	/// button stays hidden.
	/// </summary>
	private const bool activate_guest_btn = false;

	public UIButton touchToStart;
	public string loginTexUrl;
	public Animation startAnim;
	public LoginServerProcess loginProcess;
	private mulova.util.TimerControl timer;

	// internal status
	private LoginAccountProcess account;
	/// <summary>
	/// Set once any sign-up attempt begins.
	/// </summary>
	private bool trySignUp;

	#region Scene Process
	public LoginScene()
	{
	}

	protected override void OnEnableImpl()
	{
	}

	protected override void OnDisableImpl()
	{
	}

	protected override void Init(ButtonHandler buttonHandler)
	{
		// Tapping the background and tapping the login button both run the same platform-default
		// sign-up.
		buttonHandler.SetCallback(BACKGROUND, SignUpDP);
		buttonHandler.SetCallback(LOGIN_BUTTON, SignUpDP);
		buttonHandler.SetCallback(GUEST_BUTTON, SignUpGuest);

		account = new LoginAccountProcess();
		this.trySignUp = false;
		// Both preferences default to true, so sound is only turned off when the player has saved
		// it as off.
		if (!config.ex.GamePrefs.GetBool(PrefId.SETTING_BGM, true))
		{
			AudioBridge.Play(AudioEvent.TURN_OFF_BGM, "bgm");
		}
		if (!config.ex.GamePrefs.GetBool(PrefId.SETTING_SFX, true))
		{
			AudioBridge.Play(AudioEvent.TURN_OFF_BGM, "sfx");
		}
		InitPlatform();
	}

	private void InitPlatform()
	{
		SetTouchToStart(false);
		// Input stays disabled until the platform result comes back, and is then re-enabled
		// whatever the status is.
		account.Initialize(delegate(DPL.Result r)
		{
			SetTouchToStart(true);
			PlatformBridge.inReview = r.status == DPL.Status.InReview;
			if (DPLEx.CanLogIn(r.status))
			{
				// Returning players sign in again with their saved provider. New players get the
				// provider chosen by platform.
				if (account.HasAccount())
				{
					timer = mulova.util.TimerControl.CreateTimer(gameObject, SignUpDPAuto, START_TIMEOUT);
					timer.Begin();
				}
				else
				{
					timer = mulova.util.TimerControl.CreateTimer(gameObject, SignUpDP, START_TIMEOUT);
					timer.Begin();
				}
			}
			else
			{
				// If the status does not allow login, initialization is started again, and this
				// repeats until a loginable status comes back.
				InitPlatform();
			}
		});
	}

	private void SignUpDP()
	{
		if (RuntimePlatformEx.IsIOS(core.ex.Platform.platform)) {
			SignUpIOS ();
		} else
			SignUpGoogle ();
	}

	private void SignUpFacebook()
	{
		// In the editor every provider falls back to GUEST.
		SignUp(core.ex.Platform.isEditor ? "GUEST" : "FACEBOOK");
	}

	private void SignUpIOS()
	{
		SignUp(core.ex.Platform.isEditor ? "GUEST" : "GAMECENTER");
	}

	private void SignUpGoogle()
	{
		SignUp(core.ex.Platform.isEditor ? "GUEST" : "GOOGLE");
	}

	private void SignUpDPAuto()
	{
		// Reads the provider stored by an earlier SignUp, falling back to GUEST if none was saved.
		string provider = config.ex.GamePrefs.GetString(PrefId.PROVIDER, "GUEST");
		SignUp(provider);
	}

	private void SignUpGuest()
	{
		ConfirmPopup.OpenMessage("SYSTEM", Message.Get("6170"), "OK", delegate(ConfirmPopup popup) {
			if(popup.GetClickedButton() == "ok_button") {
				SignUp("GUEST");
			}
		});
	}

	private void SignUp(string providerType)
	{
		// Stops a pending automatic sign-up so a manual tap and the timer cannot both start one.
		if (timer != null) {
			timer.Stop ();
		}
		this.trySignUp = true;
		account.SignUpDP(providerType, delegate(DPL.Result r) {
			// The provider is saved on every success callback, even when the status does not allow
			// login, so SignUpDPAuto uses it next time.
			config.ex.GamePrefs.SetString(PrefId.PROVIDER, providerType);
			if(DPLEx.CanLogIn(r.status)) {
				SetTouchToStart(false);
				RequestLogin();
			} else {
				SetTouchToStart(true);
			}
		}, delegate(DPL.Result fail) {
			// On failure the touch prompt comes back so the player can try again.
			SetTouchToStartGuest();
		});
	}

	private void SetTouchToStartGuest()
	{
		var guestButton = GetButton(GUEST_BUTTON);
		guestButton.SetActiveEx(activate_guest_btn && !account.HasAccount());
		SetTouchToStart(true);
	}

	private void SetTouchToStart(bool active)
	{
		buttonHandler.enabled = active;
		touchToStart.SetActiveEx(active);
		if (!active) {
			GetButton(GUEST_BUTTON).SetActiveEx(false);
		} else {
			var hasAccount = account.HasAccount();
			GetButton(GUEST_BUTTON).SetActiveEx(activate_guest_btn && hasAccount);
		}
	}

	private void RequestLogin()
	{
		// If SetCdn fails, login stops here and the quit popup from SetCdn takes over.
		if(!SetCdn()) return;
		loginProcess.Login (delegate(IList<int> runes) {
			LawPopup.Open(delegate(LawPopup p) {
				// The scene only moves on when the advertise agreement is set; otherwise the popup
				// closes and nothing further happens.
				if (DPL.Core.AdvertiseAgreement) {
					DownloadScene.InitTable ();
					Dictionary<string, string> param = com.evlalix.network.Net.Instance.setAndGetSwayParam ();
					// The IS_NEWBIE flag defaults to true, so the new-user event is sent once per
					// install and the flag is then cleared.
					if (config.ex.GamePrefs.GetBool (PrefId.IS_NEWBIE, true)) {
						param.Add ("platform", RuntimePlatformEx.IsIOS(core.ex.Platform.platform) ? "GAMECENTER" : "GOOGLE");
						Sway.trackEvent ("reg_new_user", param);
						config.ex.GamePrefs.SetBool (PrefId.IS_NEWBIE, false);
					}

					Sway.setUserID (com.evlalix.network.Net.Instance.GetLord ().Id);
					Sway.setSubUserID (com.evlalix.network.Net.Instance.GetLord ().Id);
					Sway.setIAM (com.evlalix.network.Net.Instance.GetLord ().Id);
					Sway.trackEvent ("login", com.evlalix.network.Net.Instance.setAndGetSwayParam ());
					// The same lord id is reported under all three analytics identifiers before
					// the city scene loads.
					SceneLoader.Load ("city");
				}
			});
		});
	}
	#endregion




	public static bool SetCdn() {
		// An empty address only logs an error and still returns true. Only an exception makes this
		// return false.
		string cdn = PlatformBridge.Inst.GetCdnAddress();
		try {
			if(StringEx.IsNotEmpty(cdn)) {
				Cdn.SetCdnServer(cdn);
				com.evlalix.network.Net.log.Info("CDN: {0}", cdn);
			} else {
				com.evlalix.network.Net.log.Error("No CDN Setting");
			}
			return true;
		} catch(Exception e) {
			log.Error(null, e);
			// 세팅 에러 발생시 게임진행을 할 수 없다.
			MessagePopup.Open("Error", "no cdn_" + BuildConfig.BUILD_ID, "OK", delegate(MessagePopup p) {
				SystemMenu.QuitGame();
			});
			return false;
		}
	}


	protected override void OnButtonImpl(KeyCode button, ButtonState state)
	{
		// Escape is handled only on release, which opens the quit popup once per key press.
		if (button == KeyCode.Escape && ButtonState.Release == state)
		{
			QuitPopup.Open();
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}
}
