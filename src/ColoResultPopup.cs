/*
 * Shows the result of a colosseum battle from the battle-done response given to Open. PopupManager
 * passes that response to GetContents as the seed, which stores it, and SetContents then fills the
 * switch, texts, colors and reward from it. The confirm button only closes the popup.
 */
using UnityEngine;

public class ColoResultPopup : PopupBase {
	internal const string CONFIRM_BUTTON = "confirm_btn";
	
	public mulova.ngui.TexLoader rwdIcon;
	public UILabel rwdName;
	public UILabel winTxt;
	public UILabel bestWinTxt;
	public UILabel winCount;
	public UILabel bestWinCount;
	public UILabel resultTxt;
	public UITexture shine;
	public mulova.scene.ObjSwitch resultSwitch;
	
	MsgColosseumBattledoneResponse res;
	
	protected override void PostOpen() {
		
	}
	
	protected override void PreClose() {

	}
	protected override void Init (UIWindow window)
	{
		// The confirm button has no action beyond closing.
		window.SetCallback(CONFIRM_BUTTON, Close);
	}
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{

	}
	
	protected override void PreOpen ()
	{

	}
	protected override void PostClose ()
	{
	}
	protected override void GetContents (object seed, System.Action callback)
	{
		// The seed is expected to be the battle-done response; SetContents reads it without a null
		// check, but its clear reward may be missing.
		res = seed as MsgColosseumBattledoneResponse;
		callback.Call();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	
	protected override void SetContents ()
	{
		StartCoroutine(CityScene.CheckIAM(0, TIME.SEC_PER_HOUR, "colosseum_result", this));
		// This one flag drives the switch, the shine color and every win/loss color choice below.
		var win = MsgBattleReportEx.AmIWinner(res.Report);

		resultSwitch.Set(win);
		if (win) {
			shine.color = Color.white;
		} else {
			shine.color = new Color(0, 0.5f, 1f);
		}
		// A win with a clear reward whose type is non-empty uses one message and a win without it
		// uses another, both with the current win count; a loss uses a third message with no
		// argument.
		resultTxt.SetText(win ? 
			(res.Clear_reward != null && res.Clear_reward.Type_reward.IsNotEmpty()) ? Message.Get("5495", res.Colosseum.Win_count) : Message.Get("8057", res.Colosseum.Win_count)
			: Message.Get("5497"));
		resultTxt.color = win ? new Color(1, 0.5f, 0) : new Color(0f, 0.5f, 1f);
		// Both win captions share one color pair, and on a loss they take the same blue as the
		// shine and result text.
		winTxt.color = win ? new Color(1f, 0.8666667f, 0.69803923f) : new Color(0f, 0.5f, 1f);
		bestWinTxt.color = win ? new Color(1f, 0.8666667f, 0.69803923f) : new Color(0f, 0.5f, 1f);
		winCount.SetMessage("5499", res.Colosseum.Win_count);
		bestWinCount.SetMessage("5499", res.Colosseum.Win_count_best);
		// This reward test is not gated on the win flag, and when it fails the icon and name are
		// both blanked.
		if (res.Clear_reward != null && res.Clear_reward.Type_reward.IsNotEmpty()) {
			rwdIcon.SetRewardIcon(res.Clear_reward);
			rwdName.SetText(res.Clear_reward.Desc);
		} else {
			rwdIcon.Clear();
			rwdName.SetText(string.Empty);
		}
	}

	protected override void SetContentsLazy ()
	{
		
	}
	/// <summary>
	/// The response becomes the seed read by GetContents, and the optional callback receives the
	/// opened popup.
	/// </summary>
	public static void Open(MsgColosseumBattledoneResponse res, System.Action<ColoResultPopup> callback = null) {
		PopupManager.Open<ColoResultPopup>(res, callback);
	}
}
