/*
 * Runs the colosseum lobby scene. Init wires the buttons, disables the two PvP buttons and
 * randomizes the silhouette animation start times, then requests the colosseum index. From the
 * index it resumes a pending battle or reopens the option popup for a non-idle run, then loads
 * social friends, adds the player's own profile and builds the friend grid sorted by best wins.
 * CheckOvertake runs after that load and again when ColoOptionPopup returns focus.
 */
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;
using config.ex;

public class ColosseumScene : SceneBase {
	const string ENTER_BUTTON = "enter_btn";
	const string RANK_BUTTON = "rank_btn";
	const string CITY_BUTTON = "city_btn";
	const string INFO_BTN = "info_btn";
	const string RANK_PVP_BUTTON = "pvp_rank_btn";
	const string PVP_BUTTON = "pvp_btn";
	
	public GameObject winCountObj;
	public UILabel winCount;

	public Animation[] sillhoutteAnims;

	public mulova.ngui.UIGridLayout socialGrid;
	public GameObject socialListObj;

	private MsgColosseumIndexResponse res;

	/// <summary>
	/// Reset to false on each Init.
	/// </summary>
	public static bool autoBattle;

	protected override void OnEnableImpl ()
	{
	}

	protected override void OnDisableImpl ()
	{
	}
	
	protected override void Init(ButtonHandler buttonHandler)
	{
		buttonHandler.SetCallback(ENTER_BUTTON, OnEnterButton);
		buttonHandler.SetCallback(RANK_BUTTON, OnRankButton);
		buttonHandler.SetCallback(CITY_BUTTON, OnCityButton);
		buttonHandler.SetCallback(INFO_BTN, OnInfo);
		buttonHandler.SetCallback(RANK_PVP_BUTTON, OnPvpRankButton);
		buttonHandler.SetCallback(PVP_BUTTON, OnPvp);

		buttonHandler.GetButton(PVP_BUTTON).SetButtonActive(false);
		buttonHandler.GetButton(RANK_PVP_BUTTON).SetButtonActive(false);

		winCountObj.SetActiveEx(false);
		autoBattle = false;

		sillhoutteAnims.ForEachEx(anim=>{ 
			var clip = anim.clip;
			// Each clip starts at a random point within its length, so the silhouettes don't move
			// in sync.
			anim[clip.name].time = UnityEngine.Random.Range(0, clip.length); 
		});

		socialListObj.SetActiveEx(false);
		socialGrid.Clear();

		StartCoroutine(CityScene.CheckIAMScene(0, TIME.SEC_PER_HOUR, "colosseum" ));

		Net.Instance.GetColosseumIndex( delegate(MsgColosseumIndexResponse index){
			res = index;
			// Only while the flag is unset and a best exists: it stores that best as the stored
			// record and sets the flag, so this seeding happens once.
			if(!PrefId.ENTER_COLOSSEUM.GetBool() && res.Colosseum.Win_count_best > 0) {
				PrefId.COLOSSEUM_BEST_WIN.SetInt(res.Colosseum.Win_count_best);
				PrefId.ENTER_COLOSSEUM.SetBool(true);
			}

			// A pending battle id means a battle is still running: the colosseum is handed to
			// BattleScene and the battle scene is loaded.
			if(res.Colosseum.Battle_id.IsNotEmpty()) {
				BattleScene.preColosseum = res.Colosseum;

				Net.Instance.GetBattleInfo(res.Colosseum.Battle_id, delegate(MsgLandBattleinfoResponse battleInfo) {
					BattleScene.Load(new BattleReportData(BattleType.Colosseum){battleId=res.Colosseum.Battle_id, battleInfoRes = battleInfo}, "explore", "city");
				});
			} else if(!res.Colosseum.Status.Equals("IDLE")){
				SetWinCounter();
				ColoOptionPopup.Open();
			}

			Net.Instance.GetDPFriends(delegate(List<DPL.Friend> list) {
				// An empty friend list leaves the social list hidden and skips the rest.
				if(list.IsEmpty()) {
					return;
				}
				
				friendList = list;
				
				socialListObj.SetActiveEx(true);
				
				var socialType = DPLEx.GetSocialType();
				NetSyncBlocker.ShowDP(this);
				DPL.Core.GetUser(socialType, delegate(DPL.Result result) {
					NetSyncBlocker.Hide(this);
					// The player's own profile joins the list only when data comes back, and the
					// own server entry gets its social id so the lookups by Social_id below and in
					// CheckOvertake match it.
					if(result.data.IsNotEmpty()) {
						userInfo = LitJson.JsonMapper.ToObject<DPL.Friend>(result.data);
						list.Add(userInfo);
						var lord = Net.Instance.GetLord();
						var msgSocialFriend = res.Social_friends.Find( f=> f.Lord_id == lord.Id);
						msgSocialFriend.Social_id = userInfo.id;
					}
					CheckOvertake(list);
					
					// Each profile is paired with its server entry by social id and kept only with
					// a non-empty id, a matching entry and a best above 0.
					var socialList = list.ConvertAll(df => {
						var msgSocialFriend = res.Social_friends.Find( f => f.Social_id == df.id);
						return new ColoSocialData(msgSocialFriend, df);
					}).Filter(d => d.dpFriend.id.IsNotEmpty()
						&& d.socialFriend != null
						&& d.socialFriend.Colosseum_win_count_best > 0);
					
					
					var model = new mulova.ngui.UIGridModel(this, socialList, socialGrid.IsHorizontal(), socialGrid.maxPerLine);
					model.SetGlobalSorter(new ColoSocialComparer());
					socialGrid.SetModel(model);
				});
			});
		});
		DortelixLogBridge.SendActionLog("round", "start", string.Empty, "COLOSSEUM", 0);
	}

	protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state)
	{
		// Releasing Escape returns to the city like the city button.
		if((button == KeyCode.Escape) && (state == input.ex.ButtonState.Released)) {
			OnCityButton();
		}
	}
	
	/// <summary>
	/// Runs only when idle, the player's own user is known and the new best beats the stored one,
	/// which is then updated so the boast shows once per new record.
	/// </summary>
	void CheckOvertake(List<DPL.Friend> dpFriends) {
		if(dpFriends.IsEmpty() || userInfo == null) {
			return;
		}
		
		// Defaults to 1 when no record has been stored.
		int bestWinCount = GamePrefs.GetInt(PrefId.COLOSSEUM_BEST_WIN, 1);
		if(res.Colosseum.Win_count_best > bestWinCount && res.Colosseum.Status.Equals("IDLE")) {
			GamePrefs.SetInt(PrefId.COLOSSEUM_BEST_WIN, res.Colosseum.Win_count_best);
			// With a stored 3 and a new best of 6, the first friend whose best is 4 or 5 is the
			// one being boasted over.
			var sf = res.Social_friends.Find( f => f.Colosseum_win_count_best > bestWinCount && f.Colosseum_win_count_best < res.Colosseum.Win_count_best);
			if(sf != null) {
				var mySocial = res.Social_friends.Find( f => f.Social_id == userInfo.id);
				var dpFriend = dpFriends.Find(df => df.id == sf.Social_id);
				ColoBoastPopup.Open(new ColoBoastData(mySocial, sf, userInfo, dpFriend));
			}
		}
	}


	void OnEnterButton()
	{
		Net.Instance.GetColosseum(delegate(MsgColosseum res) {
			if(res.Status.Equals("IDLE")) {
				ColoSelectPopup.Open(res);
			}else {
				ColoOptionPopup.Open();
			}
		});
	}

	void OnRankButton()
	{
		ColoRankingPopup.Open();
	}

	void OnCityButton()
	{
		TransitionPopup.ChangeScene("city");
	}

	void SetWinCounter() {
		Net.Instance.GetColosseum(delegate(MsgColosseum res) {
			// The counter is shown only above 1 win.
			winCountObj.SetActiveEx(res.Win_count > 1);
			winCount.SetMessage("5481", res.Win_count);
		});
	}
	void OnInfo() {
		HelpInfoPopup.Open(null, "colosseum");
	}

	void OnPvpRankButton() {
		ArenaLordRankPopup.Open ();
	}

	void OnPvp() {
		ArenaBattlePopup.Open();
	}
	/// <summary>
	/// Set only when GetUser returns data, and CheckOvertake does nothing while it is null.
	/// </summary>
	DPL.Friend userInfo;
	private List<DPL.Friend> friendList;
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
		// The social grid is visible only while the scene has focus.
		socialGrid.SetActiveEx(focus);
		
		// On return from the option popup, the colosseum is refetched so the overtake check sees
		// the new best.
		if(focus && triggerObj is ColoOptionPopup) {
			Net.Instance.GetColosseum(delegate(MsgColosseum colosseum) {
				res.Colosseum = colosseum;
				CheckOvertake(friendList);
			});
		}
	}
}
