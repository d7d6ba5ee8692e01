using System;
using System.Collections.Generic;
using mulova.log;

namespace com.evlalix.network {
	/// The game's one door to the game server: sends the requests and keeps the session state the
	/// answers carry (lord, heroes, items, setting ...).
	public class Net {
		public static readonly Loggerx log = LogManager.GetLogger(typeof(Net));
		static readonly Net instance = new Net();
		public static Net Instance {
			get { return instance; }
		}

		LzServer server;
		string planetId;
		MsgLord lord;
		readonly HeroCollection heroes = new HeroCollection();
		MsgSetting setting;
		List<MsgItem> items = new List<MsgItem>();
		List<MsgTask> tasks = new List<MsgTask>();
		List<MsgShopLabel> shopLabels = new List<MsgShopLabel>();
		List<MsgPackPopup> packages = new List<MsgPackPopup>();
		MsgTimeBox timeBox;
		List<string> unlocks = new List<string>();

		public void SetAddress(string address) {
			log.Info("Server: {0}", address);
			server = new LzServer(address);
		}

		void Post<T>(PayloadRequest<T> req, Action<T> ok, ErrorCallback err) {
			req.success = ok;
			req.failure = err;
			req.Post();
		}

		#region cached state
		public MsgLord GetLord() {
			return lord;
		}

		public HeroCollection GetHeroes() {
			return heroes;
		}

		public MsgSetting GetSetting() {
			return setting;
		}

		public List<MsgItem> GetItems() {
			return items;
		}

		public List<MsgTask> GetTasks() {
			return tasks;
		}

		public List<MsgShopLabel> GetShopLabels() {
			return shopLabels;
		}

		public List<MsgPackPopup> GetPackage() {
			return packages;
		}

		// the box step waiting to be opened, null when every step is taken
		public MsgTimeBox GetTimeBoxStep() {
			return timeBox;
		}

		public int GetHeadHeroChanged() {
			return lord == null ? 0 : lord.Head_hero_changed;
		}

		public bool IsUnlocked(string name) {
			return unlocks.Contains(name);
		}

		public Dictionary<string, string> setAndGetSwayParam() {
			var param = new Dictionary<string, string>();
			param["lord_id"] = lord.Id;
			param["name"] = lord.Name;
			param["level"] = lord.Level.ToString();
			param["planet"] = planetId;
			return param;
		}

		/// Enough -> true; else opens the popup to buy or use the resource and returns false.
		public bool CheckResourceEnough(int need, NavigatorCondiType type) {
			int have = 0;
			if (type == NavigatorCondiType.AP) {
				have = lord == null ? 0 : lord.Ap;
			} else if (type == NavigatorCondiType.MORALE) {
				have = lord == null ? 0 : lord.Morale;
			} else {
				items.FindAll(i => i.Type_effect == type.ToString()).ForEach(i => have += i.Count);
			}
			if (have >= need) {
				return true;
			}
			BuyResourcePopup.Open(type, null);
			return false;
		}

		void SetLord(MsgLord l) {
			if (l != null) {
				lord = l;
				EventComponent.SendEvent("lord.changed");
			}
		}

		// hands the answer on after taking the lord it carries
		Action<T> WithLord<T>(Action<T> cb, Func<T, MsgLord> lordOf) {
			return res => {
				SetLord(lordOf(res));
				cb(res);
			};
		}

		void MergeHeroes(List<MsgHero> list) {
			heroes.Merge(list);
			EventComponent.SendEvent("hero.changed");
		}

		void SetTimeBox(MsgTimeBox box) {
			timeBox = box;
			EventComponent.SendEvent("chat_refresh", new ChatHistory(box != null ? (int)box.Time_left : -1));
		}

		void Replace<T>(List<T> list, T o, Predicate<T> same) {
			int i = list.FindIndex(same);
			if (i >= 0) {
				list[i] = o;
			} else {
				list.Add(o);
			}
		}
		#endregion

		#region auth
		public void GetPlanetList(Action<MsgAuthPlanetlistResponse> cb, ErrorCallback err = null) {
			Post(new PlanetListRequest(server), cb, err);
		}

		public void SignUp(string planetId, Action<MsgAuthSignupdpResponse> cb, ErrorCallback err = null) {
			Post(new SignUpRequest(server, planetId), res => {
				this.planetId = planetId;
				cb(res);
			}, err);
		}

		public void LogIn(Action<MsgAuthLogin2Response> cb, ErrorCallback err = null) {
			Post(new LoginRequest(server), res => {
				heroes.Set(res.Heroes);
				items = res.Items ?? new List<MsgItem>();
				tasks = res.Tasks ?? new List<MsgTask>();
				setting = res.Setting;
				shopLabels = res.Shop_labels ?? new List<MsgShopLabel>();
				packages = res.Packages ?? new List<MsgPackPopup>();
				unlocks = res.Unlocks ?? new List<string>();
				SetLord(res.Lord);
				EventComponent.SendEvent("hero.changed");
				SetTimeBox(res.Time_box);
				cb(res);
			}, err);
		}

		public void Logout(Action cb, ErrorCallback err = null) {
			var req = new LogoutRequest(server);
			req.success = () => {
				lord = null;
				heroes.Set(null);
				timeBox = null;
				if (cb != null) {
					cb();
				}
			};
			req.failure = err;
			req.Post();
		}

		public void GetDailyReward(Action<MsgAuthGettimeboxResponse> cb, ErrorCallback err = null) {
			Post(new TimeBoxRequest(server), res => {
				SetLord(res.Lord);
				SetTimeBox(res.Time_box);
				cb(res);
			}, err);
		}

		/// The platform friends (DPL); an empty list when the platform has none or fails.
		public void GetDPFriends(Action<List<DPL.Friend>> cb) {
			DPL.Core.GetFriends(r => {
				List<DPL.Friend> list = string.IsNullOrEmpty(r.data) ? null : LitJson.JsonMapper.ToObject<List<DPL.Friend>>(r.data);
				cb(list ?? new List<DPL.Friend>());
			});
		}

		public void GetLordInfo(List<string> lordIds, Action<List<MsgLegionMember>> cb, ErrorCallback err = null) {
			Post(new LordInfoRequest(server, lordIds), cb, err);
		}
		#endregion

		#region colosseum
		public void GetColosseumIndex(Action<MsgColosseumIndexResponse> cb, ErrorCallback err = null) {
			Post(new ColosseumIndexRequest(server), cb, err);
		}

		public void GetColosseum(Action<MsgColosseum> cb, ErrorCallback err = null) {
			Post(new ColosseumRequest(server), cb, err);
		}

		public void EnterColosseum(List<string> heroIds, Action<MsgColosseumEnterResponse> cb, ErrorCallback err = null) {
			Post(new ColosseumEnterRequest(server, heroIds), WithLord(cb, res => res.Lord), err);
		}

		public void ChooseColosseumOption(string optionId, Action<MsgColosseumChooseResponse> cb, ErrorCallback err = null) {
			Post(new ColosseumChooseRequest(server, optionId), cb, err);
		}

		public void ColosseumBattleDone(string battleId, Action<MsgColosseumBattledoneResponse> cb, ErrorCallback err = null) {
			Post(new ColosseumBattleDoneRequest(server, battleId), WithLord(cb, res => res.Lord), err);
		}

		public void GetColosseumRanking(Action<MsgColosseumRankingResponse> cb, ErrorCallback err = null) {
			Post(new ColosseumRankingRequest(server), cb, err);
		}

		public void GetBattleInfo(string battleId, Action<MsgLandBattleinfoResponse> cb, ErrorCallback err = null) {
			Post(new BattleInfoRequest(server, battleId), cb, err);
		}
		#endregion

		#region items, shop, quests
		public void UseItem(string type, int count, Action<MsgItemUseResponse> cb, ErrorCallback err = null) {
			Post(new ItemUseRequest(server, type, count), res => {
				Replace(items, res.Item, i => i.Type == res.Item.Type);
				SetLord(res.Lord);
				cb(res);
			}, err);
		}

		public void UseSkipItem(string type, string taskId, Action<MsgItemUsetimereduceticketResponse> cb, ErrorCallback err = null) {
			Post(new ItemTimeReduceRequest(server, type, taskId), res => {
				Replace(items, res.Item, i => i.Type == res.Item.Type);
				Replace(tasks, res.Task, t => t.Id == res.Task.Id);
				cb(res);
			}, err);
		}

		public void GetShopInfo(Action<MsgItemShopResponse> cb, ErrorCallback err = null) {
			Post(new ShopInfoRequest(server), res => {
				List<MsgShopLabel> labels = res.Shop_labels ?? new List<MsgShopLabel>();
				bool same = labels.Count == shopLabels.Count;
				for (int i = 0; same && i < labels.Count; i++) {
					same = labels[i].Label == shopLabels[i].Label && labels[i].Shop_item_id == shopLabels[i].Shop_item_id;
				}
				if (!same) {
					shopLabels = labels;
					EventComponent.SendEvent("shopevent.chagned", shopLabels);
				}
				cb(res);
			}, err);
		}

		public void GetQuests(Action<MsgQuestListResponse> cb, ErrorCallback err = null) {
			Post(new QuestListRequest(server), cb, err);
		}

		public void CompleteQuest(string questId, Action<MsgQuestCompleteResponse> cb, ErrorCallback err = null) {
			Post(new QuestCompleteRequest(server, questId), WithLord(cb, res => res.Lord), err);
		}
		#endregion

		#region portal
		public void GetPortalIndex(Action<MsgPortalIndexResponse> cb, ErrorCallback err = null) {
			Post(new PortalIndexRequest(server), cb, err);
		}

		public void ScoutSpot(string spotId, Action<MsgPortalScoutResponse> cb, ErrorCallback err = null) {
			Post(new PortalScoutRequest(server, spotId), cb, err);
		}

		public void AttackSpot(string spotId, List<string> heroIds, Action<MsgPortalAttackResponse> cb, ErrorCallback err = null) {
			var req = new MsgPortalAttackRequest();
			req.Spot_id = spotId;
			req.Hero_ids = heroIds;
			Post(new PortalAttackRequest(server, req), res => {
				MergeHeroes(res.Heroes);
				if (lord != null) {
					lord.Ap = res.Lord_simple.Ap;
					lord.Peace_time = res.Lord_simple.Peace_time;
					EventComponent.SendEvent("lord.changed");
				}
				cb(res);
			}, err);
		}

		public void RetreatSpot(string spotId, Action<MsgPortalRetreatResponse> cb, ErrorCallback err = null) {
			Post(new PortalRetreatRequest(server, spotId), res => {
				MergeHeroes(res.Heroes);
				cb(res);
			}, err);
		}

		public void TradeSpot(string spotId, Action<MsgPortalTradeResponse> cb, ErrorCallback err = null) {
			Post(new PortalTradeRequest(server, spotId), cb, err);
		}

		public void GetTradeInfo(string spotId, Action<MsgPortalTradeinfoResponse> cb, ErrorCallback err = null) {
			Post(new PortalTradeInfoRequest(server, spotId), cb, err);
		}

		public void ReceiveTrade(string tradeId, Action<MsgPortalTradereceiveResponse> cb, ErrorCallback err = null) {
			Post(new PortalTradeRecieveRequest(server, tradeId), WithLord(cb, res => res.Lord), err);
		}

		public void GetTradeHistory(Action<MsgPortalTradehistoryResponse> cb, ErrorCallback err = null) {
			Post(new MsgPortalTradehistoryRequest(server), cb, err);
		}

		public void GetNegoInfo(string spotId, Action<MsgPortalNegoinfoResponse> cb, ErrorCallback err = null) {
			Post(new GetNegoInfoRequest(server, spotId), cb, err);
		}

		public void NegotiateSpot(string spotId, string optionId, Action<MsgPortalNegotiateResponse> cb, ErrorCallback err = null) {
			Post(new NegotiateSpotRequest(server, spotId, optionId), WithLord(cb, res => res.Lord), err);
		}

		public void GetTreasure(List<string> treasureIds, Action<MsgPortalTreasureResponse> cb, ErrorCallback err = null) {
			Post(new GetTreasureRequest(server, treasureIds), WithLord(cb, res => res.Lord), err);
		}

		public void ClearWarfog(string warfogId, Action<MsgPortalWarfogResponse> cb, ErrorCallback err = null) {
			Post(new ClearWarfogRequest(server, warfogId), WithLord(cb, res => res.Lord), err);
		}
		#endregion
	}
}
