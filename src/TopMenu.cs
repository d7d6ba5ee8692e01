/*
 * Drives the top bar of the game's screen: it fills the lord's name, level, resources and a left
 * column of icons from cached server data, features one quest with a claim button, runs the daily
 * reward timer, and lays out its panels to suit whichever popup or scene is in front. OnEnable and
 * OnDisable pair up named event listeners, so refreshes arrive only while the component is
 * enabled. Start does the first fill and binds every button name in ButtonHandler to a handler.
 * Layout follows the UI_MODE of the PopupBase at the top of the input listener stack, or the
 * loaded scene when no popup is there. The fields quest, hist and top_info carry server and event
 * data between handlers.
 */
using com.evlalix.effect;
using com.evlalix.info;
using com.evlalix.network;
using System;
using System.Collections.Generic;
using UnityEngine;
using mulova.ngui;
using mulova.scene;

/// <summary>
/// Upper left resource, buttons
/// </summary>
[RequireComponent(typeof(ButtonHandler))]
public class TopMenu : MonoBehaviour {
	/// <summary>
	/// Set to a UI_MODE by CheckPopupMode, CheckPopupCloseMode and CheckSceneMode.
	/// </summary>
	public ObjSwitch modeSwitch;
	public GameObject ui;
	public UILabel lordLevel;
	public UILabel lordName;
	public TexLoader lordIcon;
	public UIProgressBar xpSlider;
    public UILabel goldLabel;
	public UIProgressBar goldBar;
	public UILabel foodLabel;
	public UILabel runeCount;
	public UILabel moraleCount;
	public UIButton btn_elixer;
	/// <summary>
	/// Shown instead of lordIcon while the head hero counter from the server is below 1.
	/// </summary>
	public GameObject lordNotSet;
	public GameObject cityPopupBg;
	public UIGridLayout grid_label;

	public TimerBar boosterTimer;
	public UIButton boosterButton;
	public GameObject boosterNew;

	/// <summary>
	/// Start binds each button name to a handler, and later GetButton calls look buttons up by
	/// those same names.
	/// </summary>
	public ButtonHandler buttons;
    public UIPanel menuPanel;
	/// <summary>
	/// Hidden for the HIDE, BACK_BUTTON and DEV_NOSLIDE modes; in every other popup mode it is
	/// placed over menuPanel.
	/// </summary>
	public UIPanel slidePanel;
	public TimerBar peaceTimer;
	/// <summary>
	/// The attribute lets serialized data stored under the name tradingShipTimer load into
	/// dailyTimer.
	/// </summary>
	[UnityEngine.Serialization.FormerlySerializedAs("tradingShipTimer")]
	public TimerBar dailyTimer;
	
	public UILabel labelTitle;
	public UILabel labelSubTitle;
	public TooltipHelpLoader tooltip;
	public GameObject objDaily;

	public UILabel labelPrisonerCount;
    public UIGridLayout package_grid;
	public UIGridLayout left_grid;
	public GameObject info_btn;
	public UILabel achievement;
	public ParticleLoader particle;
	public GameObject particleFocus;
	public UITexture achieve_icon;
	/// <summary>
	/// The featured quest whose detail is shown in achievement; setRandomAchievement and
	/// setCompleteQuest write it and OnCompleteBtn reads it.
	/// </summary>
	private MsgQuest quest;
	private MsgQuestListResponse res;

	/// <summary>
	/// Values passed to modeSwitch; STAY leaves the layout as it is.
	/// </summary>
	public enum UI_MODE {
		CITY,
		EXPLORE,
		TOWER,
		EXPLORE_MAP,
		COLOSSEUM,
		WORLD_MAP,
		TAB_POPUP,
		TAB_POPUP_RES,
		RESOURCE_POPUP,
		BACK_BUTTON,
		HIDE,
		DEV,
		DEV_NOSLIDE,
		SHOP,
		STAY,
	}
	/// <summary>
	/// Last ChatHistory received on "chat_refresh"; it stays null until that event arrives and is
	/// passed to ConnectedRewardPopup.
	/// </summary>
	private ChatHistory hist;

	/// <summary>
	/// Called by OnBackButton only when no PopupBase is on top of the input stack.
	/// </summary>
	public Action backCallback;

	/// <summary>
	/// Set by the "topmenu.info" event; it supplies the title, the tooltip and the data OnInfoBtn
	/// opens.
	/// </summary>
	private TopMenuInfo top_info;
	/// <summary>
	/// Built on the first UnlockButtons call and reused on later calls.
	/// </summary>
	private List<UIButton> topButtons;
	/// <summary>
	/// Every listener added here is removed in OnDisable under the same name and handler.
	/// </summary>
	void OnEnable() {
		EventComponent.RegisterListener("lord.changed", Refresh);
		EventComponent.RegisterListener("shopevent.chagned", RefreshShopInfo);
		EventComponent.RegisterListener("unlock", UnlockButtons);
		EventComponent.RegisterListener("popup.open_start", CheckPopupMode);
		EventComponent.RegisterListener("popup.closed", CheckPopupCloseMode);
		EventComponent.RegisterListener("chat_refresh", OnDailyRefresh);
		EventComponent.RegisterListener("topmenu.info", SetPopupInfo);
		EventComponent.RegisterListener("intro", BeginIntro);
	}

	void OnDisable() {
		EventComponent.DeregisterListener("lord.changed", Refresh);
		EventComponent.DeregisterListener("shopevent.chagned", RefreshShopInfo);
		EventComponent.DeregisterListener("unlock", UnlockButtons);
		EventComponent.DeregisterListener("popup.open_start", CheckPopupMode);
		EventComponent.DeregisterListener("popup.closed", CheckPopupCloseMode);
		EventComponent.DeregisterListener("chat_refresh", OnDailyRefresh);
		EventComponent.DeregisterListener("topmenu.info", SetPopupInfo);
		EventComponent.DeregisterListener("intro", BeginIntro);
	}

	/// <summary>
	/// Refresh fills the stats first; the current shop labels are read once here, and later lists
	/// come through RefreshShopInfo.
	/// </summary>
	void Start() {
		Refresh();
		List<MsgShopLabel> labels = Net.Instance.GetShopLabels();
		SetShopLabels(labels);

		buttons.SetCallback("gold_button", OnGold);
		buttons.SetCallback("food_button", OnFood);
		buttons.SetCallback("ap_button", OnAP);
		buttons.SetCallback("morale_button", OnMorale);
		buttons.SetCallback("rune_button", OnRune);
		buttons.SetCallback("account", OnMenuPopup);
		buttons.SetCallback("buy_ap_btn", OnBuyAp);
		buttons.SetCallback("buy_morale_btn", OnBuyMorale);
		buttons.SetCallback("booster_btn", OnBooster);
		buttons.SetCallback("back_btn", OnBackButton);
		buttons.SetCallback(BottomButton.QUEST, OnQuestButton);
		buttons.SetCallback("shop_btn", OnShop);
		buttons.SetCallback("attedance_btn", OnAttendance);
		buttons.SetCallback("cafe_btn", OpenCafe);
		buttons.SetCallback("replay_btn", OnReplay);
		buttons.SetCallback("friend_btn", OnFriend);
		buttons.SetCallback("daily_btn", OnConnectReward);
		buttons.SetCallback("setting_btn", OnSetting);
		buttons.SetCallback("peace_btn", OnPeaceButton);
		buttons.SetCallback("prison_btn", OnPrisonButton);
		buttons.SetCallback("info_btn", OnInfoBtn);
		buttons.SetCallback("tip_btn", OnInfo);
		buttons.SetCallback("quest_button", OnQuestBtn);
		buttons.SetCallback("complete_btn", OnCompleteBtn);
		if (btn_elixer != null) {
			btn_elixer.SetCallback(() => DevWallPopup.Open(BuildingId.WALL));
		}
		if (Net.Instance != null) {
			UnlockButtons();
		}
		// The daily timer starts with no text and no background, and objDaily stays hidden until
		// OnDailyRefresh gets a chat history.
		dailyTimer.background = false;
		dailyTimer.label.SetText(null);
		objDaily.SetActiveEx(false);
		cityPopupBg.SetActiveEx(false);
		setRandomAchievement();
	}
	/// <summary>
	/// Asks the server for quests. In the General list the first completed quest becomes the
	/// featured one and shows the complete button; if none is completed, a random quest is
	/// featured. An empty list leaves the old text in place.
	/// </summary>
	private void setRandomAchievement() {
		Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
			this.res = res;
			IList<MsgQuest> quest_list = res.GetQuests(QuestType.General);
			if (quest_list.Count != 0) {
				foreach (MsgQuest quest in quest_list) {
					if (quest.Is_completed) {
						this.quest = quest;

						achievement.SetText(this.quest.Quest_detail);
						achievement.SetActiveEx(true);
						achieve_icon.SetActiveEx(true);
						buttons.GetButton("complete_btn").SetActiveEx(true);
						return;
					}
				}
				// The int overload excludes the upper bound, so with 5 quests the index is 0 to 4.
				int rand = UnityEngine.Random.Range(0, quest_list.Count);
				quest = quest_list[rand];
				achievement.SetText(quest.Quest_detail);
				achievement.SetActiveEx(true);
				achieve_icon.SetActiveEx(true);
				if (quest.Is_completed) {
					buttons.GetButton("complete_btn").SetActiveEx(true);
				} else {
					buttons.GetButton("complete_btn").SetActiveEx(false);
				}
			}
		});
	}

	/// <summary>
	/// Runs on each Refresh. A completed quest always takes over as the featured quest. Otherwise
	/// the current one is kept while it is still in the list, and a new random one is picked only
	/// when it is gone.
	/// </summary>
	private void setCompleteQuest() {
		Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
			this.res = res;
			IList<MsgQuest> quest_list = res.GetQuests(QuestType.General);
			bool featuredGone = true;
			if (quest_list.Count != 0) {
				foreach (MsgQuest quest in quest_list) {
					// featuredGone ends false once the featured quest is found in the list. When
					// this.quest is still null, it stays true and a random pick is made.
					if (quest.EqualsEx(this.quest)) {
						featuredGone = false;
					}
					if (quest.Is_completed) {
						this.quest = quest;

						achievement.SetText(this.quest.Quest_detail);
						achievement.SetActiveEx(true);
						achieve_icon.SetActiveEx(true);
						buttons.GetButton("complete_btn").SetActiveEx(true);
						return;
					}
				}
				if (featuredGone) {
					setRandomAchievement();
				}
			}
		});
	}

	/// <summary>
	/// Runs from Start and on "lord.changed"; it does nothing until Net has a lord.
	/// </summary>
	private void Refresh() {
		if (Net.Instance == null) {
			return;
		}
		MsgLord lord = Net.Instance.GetLord();
		if (lord == null) {
			return;
		}
		
		lordName.SetText(lord.Name);
		lordLevel.SetNumber(lord.Villains_level);
		// The left grid is rebuilt from scratch on each refresh: packages first, then booster,
		// elixir and peace, so the order of these calls is the order on screen.
		List<LeftIconGridCellData> leftGridCells = new List<LeftIconGridCellData>();
		InitPackageBtn(leftGridCells);
		// A booster cell needs an assigned boosterTimer and at least one booster or fever.
		if (boosterTimer != null) {
			if (lord.Boosters.Count > 0 || lord.Alert.Fevers.Count > 0) {
				leftGridCells.Add(new LeftIconGridCellData(LeftIconGridCellData.BOOSTER));
			}
		}
		if (btn_elixer != null) {
			List<string> brokenBuildings = Net.Instance.GetLord().Alert.Broken_buildings;
			if (brokenBuildings.IsNotEmpty()) {
				leftGridCells.Add(new LeftIconGridCellData(LeftIconGridCellData.ELIXIR));
			}
		}
		TimerData peaceTimerData = lord.GetPeaceTimer();
		// The peace cell stays in the grid until the peace timer is over.
		if (!peaceTimerData.IsOver()) {
			leftGridCells.Add(new LeftIconGridCellData(LeftIconGridCellData.PEACE));
		}
		left_grid.SetModel(this, leftGridCells);
		
		MsgHero hero = Net.Instance.GetHeroes().GetHero(lord.Head_hero_id);
		// A count of 1 or more shows the head hero's thumbnail; otherwise the icon is cleared and
		// lordNotSet is shown.
		if (Net.Instance.GetHeadHeroChanged() >= 1) {
			lordIcon.SetActiveEx(true);
			lordIcon.SetHeroThumbnail(hero);
			lordNotSet.SetActiveEx(false);
		} else {
			lordIcon.Clear();
			lordIcon.SetActiveEx(false);
			lordNotSet.SetActiveEx(true);
		}

		goldLabel.SetResourceSimple(lord.Gold);

		foodLabel.SetResourceSimple(lord.Food);

		// The bar shows fame relative to the current level against that level's relative maximum.
		int fame = MsgLordEx.GetRelativeFame(lord.Villains_fame, lord.Villains_level, lord.Level);
		int fame_max = lord.GetRelativeFameMax();
		
		xpSlider.SetValue(fame, fame_max);

		runeCount.SetResourceSimple(lord.Rune);

		moraleCount.SetNumber(lord.Morale);
		// The attendance button is only active once "attend_popup" is unlocked.
		buttons.GetButton("attedance_btn").SetButtonActive(Net.Instance.IsUnlocked("attend_popup"));
		// Each refresh sends one more quest request, so the featured quest follows lord changes.
		setCompleteQuest();
	}

	/// <summary>
	/// The event payload is expected to be a List&lt;MsgShopLabel&gt;; anything else becomes null
	/// and SetShopLabels ignores it.
	/// </summary>
	private void RefreshShopInfo(object data) {
		List<MsgShopLabel> labels = data as List<MsgShopLabel>;
		SetShopLabels(labels);
	}

	/// <summary>
	/// Keeps at most two labels and drops any label whose Label text repeats an earlier one; for A,
	/// A, B, C the grid gets A and B. During the initial tutorial nothing is added, so the grid
	/// gets an empty list. A null list leaves the grid as it is.
	/// </summary>
	private void SetShopLabels(List<MsgShopLabel> labels) {
		if (labels == null) {
			return;
		}
		int maxReplace = 2;
		List<MsgShopLabel> returnShopLable = new List<MsgShopLabel>();
		foreach (MsgShopLabel label in labels){
			bool isNew = true;
			foreach (MsgShopLabel data in returnShopLable){
				if (data.Label == label.Label) {
					isNew = false;
				}
			}
			if (isNew && !Singleton<TutorialManager>.Instance.IsInitialTutorial()) {
				returnShopLable.Add(label);
			}
			if (returnShopLable.GetCount() == maxReplace) {
				break;
			}
		}
		grid_label.SetModel(this, returnShopLable);
	}

	/// <summary>
	/// Green with no effect when val reaches max, for example 100 of 100; below that, white with a
	/// black shadow.
	/// </summary>
	private void SetResourceLabelColor(int val, int max, UILabel label) {
		if (val >= max) {
			label.color = Color.green;
			label.effectStyle = UILabel.Effect.None;
		} else {
			label.color = Color.white;
			label.effectColor = Color.black;
			label.effectStyle = UILabel.Effect.Shadow;
		}
	}

	private void OnBooster() {
		BoosterFeverPopup.Open();
	}

	private void OnQuestBtn() {
		QuestPopup.Open("regular_tab");
	}

	/// <summary>
	/// Uses the quest featured at click time. Its reward is kept before the request, because the
	/// changed lord picks a new featured quest before the reward popup opens.
	/// </summary>
	private void OnCompleteBtn() {
		string quest_id = quest.Quest_id;
		MsgReward reward = quest.Reward;
		// The response is not read; the reward shown is the one kept before the request.
		Net.Instance.CompleteQuest(quest_id, delegate(MsgQuestCompleteResponse res) {
			CompletePopup.OpenComplete(CompleteType.Reward, reward);
			if (particle != null) {
				particle.PlayUI();
			}
			Singleton<AudioTable>.Instance.Play("QuestPopup.complete");
			// A new featured quest is requested once the reward has been shown.
			setRandomAchievement();
		});
	}

	/// <summary>
	/// The back button is hidden first. The order of checks then decides the action: close the top
	/// popup, else run backCallback, else go to the city scene, and in the city open the quit
	/// popup.
	/// </summary>
	private void OnBackButton() {
		PopupBase popup = Engine.InputListenerStack.GetStackTop() as PopupBase;
		buttons.GetButton("back_btn").SetActiveEx(false);
		if (popup != null) {
			popup.CloseButton();
		} else if (backCallback != null) {
			backCallback.Call();
		} else if (!Application.loadedLevelName.EqualsEx(SceneName.city.ToString())) {
			TransitionPopup.ChangeScene(SceneName.city.ToString());
		} else {
			QuitPopup.Open();
		}
	}

	/// <summary>
	/// The null argument is passed straight to BuyResourcePopup.Open.
	/// </summary>
	private static void OnBuyAp() {
		BuyResourcePopup.Open(NavigatorCondiType.AP, null);
	}

	private void OnInfo() {
		HelpInfoPopup.Open(null, "status");
	}

	private void OnBuyMorale() {
		BuyResourcePopup.Open(NavigatorCondiType.MORALE, null);
	}

	private void OnAccount() {
	}
	
	private void OnGold() {
		AccountPopup.Open(AccountPopupTab.resource_tab);
	}

	private void OnFood() {
		AccountPopup.Open(AccountPopupTab.resource_tab);
	}

	private void OnAP() {
		AccountPopup.Open(AccountPopupTab.morale_tab);
	}

	private void OnMorale() {
		AccountPopup.Open(AccountPopupTab.morale_tab);
	}

	/// <summary>
	/// The shop popup opens only when the shop info response arrives; the response itself is not
	/// read here.
	/// </summary>
	private void OnShop() {
		Net.Instance.GetShopInfo(delegate(MsgItemShopResponse res) {
			ShopPopup.Open(ShopPopupTabs.CARD);
		});
	}

	private void OnAttendance() {
		AttendancePopup.Open();
	}

	/// <summary>
	/// Opens the cafe address from the server settings through Application.OpenURL.
	/// </summary>
	public static void OpenCafe() {
		Application.OpenURL(Net.Instance.GetSetting().Url_setting.Cafe_url);
	}

	private void OnReplay() {
		ReplayPopup.Open();
	}

	private void OnFriend() {
		FacebookFriendPopup.Open();
	}

	private void OnRune() {
		Net.Instance.GetShopInfo(delegate(MsgItemShopResponse res) {
			ShopPopup.Open(ShopPopupTabs.RUNE);
		});
	}

	private void OnMenuPopup() {
		MenuPopup.Open();
	}

	private void OnQuestButton() {
		Net.Instance.GetQuests(delegate (MsgQuestListResponse res) {
			QuestPopup.Open();
		});
	}

	private void OnSetting() {
		PopupManager.Open<SettingPopup>();
	}

	private void OnPeaceButton() {
		AccountPopup.Open(AccountPopupTab.morale_tab);
	}

	private void OnPrisonButton() {
		PrisonPopup.Open(0, delegate(PrisonPopup p) {});
	}

	/// <summary>
	/// help_data is either a MsgBuilding, which opens the help for its building type, or a string
	/// message key, since any other value is cast straight to string.
	/// </summary>
	private void OnInfoBtn() {
		if (top_info != null) {
			MsgBuilding building = top_info.help_data as MsgBuilding;
			if (building != null) {
				HelpInfoPopup.Open(building.Type_building);
			} else {
				string mes = (string)top_info.help_data;
				HelpInfoPopup.Open(null, Message.Get(mes));
			}
		}
	}

	/// <summary>
	/// Has three cases. With no history the timer is hidden. With timeBoxLeft of 0 or more a
	/// countdown is shown and the complete state is set now or when the timer finishes. With a
	/// negative value only the label is shown and objDaily is hidden.
	/// </summary>
	void OnDailyRefresh(object o) {
		hist = o as ChatHistory;
		if (hist != null) {
			int ts = hist.timeBoxLeft;
			if (ts >= 0) {
				// The timer is initialised and shown before SetTradingShipComplete, because that
				// method returns early unless dailyTimer's object is active.
				dailyTimer.Init(new TimerData(hist.timeBoxLeft), Message.Get("5518"));
				dailyTimer.SetActiveEx(true);
				if (!LocalTime.IsOver(ts)) {
					SetTradingShipComplete(false);
					dailyTimer.SetCompleteCallback(delegate() {SetTradingShipComplete(true);});
				}else{
					SetTradingShipComplete(true);
				}
			} else {
				dailyTimer.SetActiveEx(true);
				dailyTimer.label.SetText(Message.Get("5518"));
				objDaily.SetActiveEx(false);
			}
		} else {
			dailyTimer.SetActiveEx(false);
		}
	}

	/// <summary>
	/// Shows objDaily and plays the timer's Animation when complete, and hides it and stops the
	/// animation otherwise.
	/// </summary>
	private void SetTradingShipComplete(bool complete) {
		if (dailyTimer == null || !dailyTimer.gameObject.activeSelf) {
			return;
		}
		Animation anim = dailyTimer.GetComponent<Animation>();
		objDaily.SetActiveEx(complete);
		if (complete) {
			anim.Play();
		} else {
			anim.Stop();
		}
	}

	/// <summary>
	/// The reward is claimed only when the timer data and the time box step both exist, the timer
	/// is over and the timer is visible. In every other case the daily reward popup opens with
	/// hist.
	/// </summary>
	void OnConnectReward() {
		if (dailyTimer == null) {
			mulova.log.Assert.Fail(this, "Null dailyTimer");
			return;
		}
		if (dailyTimer.GetData() == null || Net.Instance.GetTimeBoxStep() == null) {
			// Display Daily reward Popup
			ConnectedRewardPopup.Open(hist);
		} else if (dailyTimer.GetData().IsOver() && dailyTimer.gameObject.activeSelf) {
			// Get Daily reward
			Net.Instance.GetDailyReward(delegate(MsgAuthGettimeboxResponse res) {
				string subTitle = string.Empty;
				// Card, hero box, equipment, equipment box, prisoner and prisoner box rewards get
				// the "PRESENT_SEND" subtitle; all other types get "SLOT_MACHINE_REWARD".
				if (res.Reward.Type_reward == "CARD" || res.Reward.Type_reward == "HERO_BOX" || res.Reward.Type_reward == "EQUIP" || res.Reward.Type_reward == "EQUIP_BOX" || res.Reward.Type_reward == "PRISONER" || res.Reward.Type_reward == "PRISONER_BOX") {
					subTitle = Message.Get("PRESENT_SEND");
				} else {
					subTitle = Message.Get("SLOT_MACHINE_REWARD");
				}
				CompletePopup.OpenComplete(CompleteType.RewardGain, res.Reward, subTitle);
			});
		} else {
			// Display Daily reward Popup
			ConnectedRewardPopup.Open(hist);
		}
	}

	/// <summary>
	/// Scans the cached shop labels in order and returns the Label of the first whose Shop_item_id
	/// matches, or null.
	/// </summary>
	public static string GetEventShopId(string check_id) {
		List<MsgShopLabel> shop_labels = Net.Instance.GetShopLabels();
		for (int i = 0; i < shop_labels.Count; i++) {
			if (check_id.EqualsEx(shop_labels[i].Shop_item_id)) {
				return shop_labels[i].Label;
			}
		}
		return null;
	}

	/// <summary>
	/// Get Shop Priority.
	/// </summary>
	/// <param name="num">Position in the list.</param>
	/// <param name="labels">Labels.</param>
	/// <returns>The label at position num, or null if it repeats the previous label or num is out of range.</returns>
	MsgShopLabel GetEventShopPriority(int num, List<MsgShopLabel> labels) {
		// With labels A, A, B, num 1 returns null because index 1 repeats A, and num 2 returns B.
		int currentPriority = 0;
		string oldLabel = string.Empty;
		foreach (var label in labels) {
			if(currentPriority == num){
				if (oldLabel == string.Empty || oldLabel != label.Label) {
					return label;
				}
			}
			oldLabel = label.Label;
			currentPriority++;
		}
		return null;
	}

	/// <summary>
	/// Handles "popup.open_start". A STAY popup keeps the layout and only announces the top panel.
	/// Any other mode sets modeSwitch, moves menuPanel over the popup's panel and places the slide
	/// and tooltip panels for that mode. The popup then gets the panel it should sit above. With no
	/// popup, the scene decides.
	/// </summary>
	void CheckPopupMode() {
		PopupBase popup = Engine.InputListenerStack.GetStackTop() as PopupBase;
		if (popup != null) {
			if (popup.GetUiMode() != UI_MODE.STAY) {
				modeSwitch.Set(popup.GetUiMode());
				menuPanel.SetLayerOver(popup.Window.Panel);
				if (popup.GetUiMode() == UI_MODE.HIDE) {
					slidePanel.SetActiveEx(false);
					popup.SetPanelBase(menuPanel);
					tooltip.Init();
				} else if (popup.GetUiMode() == UI_MODE.BACK_BUTTON || popup.GetUiMode() == UI_MODE.DEV_NOSLIDE) {
					slidePanel.SetActiveEx(false);
					TooltipSetLayer(menuPanel);
					UIPanel tooltipPanel = tooltip.GetPanel();
					popup.SetPanelBase(tooltipPanel == null ? menuPanel : tooltipPanel);
				} else {
					slidePanel.SetLayerOver(menuPanel);
					slidePanel.SetActiveEx(true);
					TooltipSetLayer(slidePanel);
					UIPanel tooltipPanel = tooltip.GetPanel();
					popup.SetPanelBase(tooltipPanel == null ? slidePanel : tooltipPanel);
				}
				// Tab, shop and dev modes also fold the slide menu away.
				if (popup.GetUiMode() == UI_MODE.TAB_POPUP || popup.GetUiMode() == UI_MODE.TAB_POPUP_RES || popup.GetUiMode() == UI_MODE.SHOP || popup.GetUiMode() == UI_MODE.DEV || popup.GetUiMode() == UI_MODE.DEV_NOSLIDE) {
					SlideMenu menu = slidePanel.GetComponent<SlideMenu>();
					if (menu != null) {
						menu.OnCloseMenu();
					}
				}
			} else {
				// The higher of the tooltip and slide panels is sent as the top panel; with no
				// tooltip panel it is the slide panel if active, otherwise menuPanel.
				UIPanel tooltipPanel = tooltip.GetPanel();
				if (tooltipPanel != null) {
					if (tooltipPanel.depth > slidePanel.depth) {
						EventComponent.SendEvent("depth.changed.top", tooltipPanel);
					} else {
						EventComponent.SendEvent("depth.changed.top", slidePanel);
					}
				} else {
					if (slidePanel.gameObject.activeSelf) {
						EventComponent.SendEvent("depth.changed.top", slidePanel);
					} else {
						EventComponent.SendEvent("depth.changed.top", menuPanel);
					}
				}
			}
		} else {
			CheckSceneMode();
		}
	}

	/// <summary>
	/// Handles "popup.closed" in the same way as CheckPopupMode, using whichever popup is now on
	/// top. A STAY popup here changes nothing and sends no depth event.
	/// </summary>
	void CheckPopupCloseMode() {
		PopupBase popup = Engine.InputListenerStack.GetStackTop() as PopupBase;
		if (popup != null) {
			UI_MODE mode = popup.GetUiMode();
			if (mode == UI_MODE.STAY) {
				return;
			}
			modeSwitch.Set(mode);
			menuPanel.SetLayerOver(popup.Window.Panel);
			if (mode == UI_MODE.HIDE) {
				slidePanel.SetActiveEx(false);
				popup.SetPanelBase(menuPanel);
				tooltip.Init();
			} else if (mode == UI_MODE.BACK_BUTTON || mode == UI_MODE.DEV_NOSLIDE) {
				slidePanel.SetActiveEx(false);
				TooltipSetLayer(menuPanel);
				UIPanel tooltipPanel = tooltip.GetPanel();
				popup.SetPanelBase(tooltipPanel == null ? menuPanel : tooltipPanel);
			} else {
				slidePanel.SetLayerOver(menuPanel);
				slidePanel.SetActiveEx(true);
				TooltipSetLayer(slidePanel);
				UIPanel tooltipPanel = tooltip.GetPanel();
				popup.SetPanelBase(tooltipPanel == null ? slidePanel : tooltipPanel);
			}
			bool closeSlide = mode == UI_MODE.TAB_POPUP || mode == UI_MODE.TAB_POPUP_RES || mode == UI_MODE.SHOP || mode == UI_MODE.DEV || mode == UI_MODE.DEV_NOSLIDE;
			if (closeSlide) {
				SlideMenu menu = slidePanel.GetComponent<SlideMenu>();
				if (menu != null) {
					menu.OnCloseMenu();
				}
			}
		} else {
			CheckSceneMode();
		}
	}

	void BeginIntro(object o) {
		// The event payload must be an IntroEvent, since it is cast directly; neither case changes
		// anything.
		IntroEvent mode = (IntroEvent) o;
		switch (mode) {
		case IntroEvent.start:
			break;
		case IntroEvent.end:
			break;
		}
	}

	/// <summary>
	/// Does nothing while a popup is open. It activates the slide panel over menuPanel and picks a
	/// mode from the scene name. City, colosseum, tower and den open the slide menu; portal,
	/// explore and explore_map close it. Tower and den use EXPLORE, and any other scene uses HIDE.
	/// </summary>
	void CheckSceneMode() {
		PopupBase popup = Engine.InputListenerStack.GetStackTop() as PopupBase;
		if (popup != null) {
			return;
		}
		slidePanel.SetLayerOver(menuPanel);
		slidePanel.SetActiveEx(true);
		string lv = Application.loadedLevelName;
		SlideMenu slide = slidePanel.GetComponent<SlideMenu>();
		if (lv.EqualsEx(SceneName.city.ToString())) {
			modeSwitch.Set(UI_MODE.CITY);
			if (slide != null) {
				slide.OnOpenMenu();
			}
		} else if (lv.EqualsEx(SceneName.colosseum.ToString())) {
			modeSwitch.Set(UI_MODE.COLOSSEUM);
			if (slide != null) {
				slide.OnOpenMenu();
			}
		} else if (lv.EqualsEx(SceneName.portal.ToString())) {
			modeSwitch.Set(UI_MODE.WORLD_MAP);
			if (slide != null) {
				slide.OnCloseMenu();
			}
		} else if (lv.EqualsEx(SceneName.explore.ToString())) {
			modeSwitch.Set(UI_MODE.EXPLORE);
			if (slide != null) {
				slide.OnCloseMenu();
			}
		} else if (lv.EqualsEx(SceneName.explore_map.ToString())) {
			modeSwitch.Set(UI_MODE.EXPLORE_MAP);
			if (slide != null) {
				slide.OnCloseMenu();
			}
		} else if (lv.EqualsEx(SceneName.tower.ToString()) || lv.EqualsEx(SceneName.den.ToString())) {
			modeSwitch.Set(UI_MODE.EXPLORE);
			if (slide != null) {
				slide.OnOpenMenu();
			}
		} else {
			modeSwitch.Set(UI_MODE.HIDE);
		}
	}

	/// <summary>
	/// With a subtitle or tooltip the info button sits at x 417. Otherwise it sits at 170 plus the
	/// title width, capped at 417, so a width of 150 gives 320 and a width of 300 gives 417.
	/// </summary>
	private void SetPopupInfo(object o) {
		top_info = o as TopMenuInfo;
		if (top_info != null) {
			labelTitle.SetText(top_info.title);
			if (top_info.sub.IsNotEmpty() || top_info.tooltip_name.IsNotEmpty()) {
				labelSubTitle.SetText(top_info.sub);
				info_btn.transform.SetLocalPositionX(417f);
			}
			else {
				labelSubTitle.SetText(string.Empty);
				float maxX = 170f + labelTitle.width;
				if (maxX > 417f) {
					maxX = 417f;
				}
				info_btn.transform.SetLocalPositionX(maxX);
			}

			// Load Info file
			if (top_info.tooltip_name.IsNotEmpty())
				tooltip.Load(top_info.tooltip_name, slidePanel);
			else
				tooltip.Init();
				
			

			// The info button is shown only when there is help data for OnInfoBtn.
			if (top_info.help_data != null)
				buttons.GetButton("info_btn").SetActiveEx(true);
			else
				buttons.GetButton("info_btn").SetActiveEx(false);
		} else {
			top_info = null;
		}
	}
	private void TooltipSetLayer(UIPanel panel){
		if (tooltip != null) {
			tooltip.SetLayer(panel);
		}
	}

	/// <summary>
	/// Only the shop button is checked. It is enabled when the tutorial has unlocked its GameObject
	/// name, or whenever TestConf.TUTORIAL is false.
	/// </summary>
	private void UnlockButtons() {
		if (topButtons == null) {
			topButtons = new List<UIButton>();
			topButtons.Add(buttons.GetButton("shop_btn"));
		}
		for (int i = 0; i < topButtons.Count; i++) {
			if (topButtons[i] != null) {
				topButtons[i].isEnabled = Singleton<TutorialManager>.Instance.IsUnlocked(topButtons[i].name) || TestConf.TUTORIAL == false;
			}
		}
	}
	/// <summary>
	/// Run from the component's context menu in the Unity editor. It reinitialises the buttons,
	/// hides the elixir button and makes the chat line show icons only.
	/// </summary>
	[ContextMenu("ExploreScene")]
	public void SetExploreButtons() {
		ButtonHandler buttons = GetComponent<ButtonHandler>();
		buttons.InitButtons();
		UIButton quest = buttons.GetButton(BottomButton.QUEST);
		btn_elixer.SetActiveEx(false);
		ChatLineView chat = GetComponentInChildren<ChatLineView>();
		if (chat != null) {
			chat.isIconOnly = true;
		}
	}

	/// <summary>
	/// Unity calls this after a scene loads, so the mode follows the new scene.
	/// </summary>
	private void OnLevelWasLoaded() {
		CheckSceneMode();
	}

	/// <summary>
	/// Adds one cell for the first package of each Hud_package_group and skips packages with no
	/// group; groups X, X, none, Y give two cells, X then Y.
	/// </summary>
	private void InitPackageBtn(List<LeftIconGridCellData> list) {
		List<MsgPackPopup> returnPackage = new List<MsgPackPopup>();
		foreach (MsgPackPopup package in Net.Instance.GetPackage()) {
			if (package.Hud_package_group != null) {
				bool isNew = true;
				foreach (MsgPackPopup data in returnPackage) {
					if (package.Hud_package_group == data.Hud_package_group) {
						isNew = false;
						break;
					}
				}
				if (isNew) {
					returnPackage.Add(package);
					list.Add(new LeftIconGridCellData(4, package));
				}
			}
		}
	}
	
}
