/*
 * A single shared instance posts requests to the server set by SetAddress and folds the answers
 * into session state: the login answer, the planet id and a hero collection. Each public call
 * builds a request and attaches its callbacks through Post. Many calls wrap the success callback
 * so the session is updated before the caller's callback runs. Lord updates raise lord.changed and
 * hero merges raise hero.changed, so views can refresh. Until LogIn succeeds, the getters read an
 * empty answer.
 */
using System;
using System.Collections.Generic;
using mulova.log;

namespace com.evlalix.network {
	// sends the requests and keeps the session state the answers carry
	public class Net {
		public static readonly Loggerx log = LogManager.GetLogger(typeof(Net));
		public static Net Instance { get; } = new Net();

		/// <summary>
		/// Stays null until SetAddress; every request posted before then fails in LzRequest.Post.
		/// </summary>
		LzServer server;
		string planetId;
		// the login answer, kept up to date
		MsgAuthLogin2Response session = new MsgAuthLogin2Response();
		readonly HeroCollection heroes = new HeroCollection();

		public void SetAddress(string address) {
			log.Info("Server: {0}", address);
			server = new LzServer(address);
		}

		/// <summary>
		/// A null err sends failures to the network error popup instead of the caller.
		/// </summary>
		void Post<T>(PayloadRequest<T> req, Action<T> ok, ErrorCallback err) {
			req.success = ok;
			req.failure = err;
			req.Post();
		}

		public MsgLord GetLord() {
			return session.Lord;
		}

		public HeroCollection GetHeroes() {
			return heroes;
		}

		public MsgSetting GetSetting() {
			return session.Setting;
		}

		public List<MsgItem> GetItems() {
			return session.Items;
		}

		public List<MsgTask> GetTasks() {
			return session.Tasks;
		}

		public List<MsgShopLabel> GetShopLabels() {
			return session.Shop_labels;
		}

		public List<MsgPackPopup> GetPackage() {
			return session.Packages;
		}

		public MsgTimeBox GetTimeBoxStep() {
			return session.Time_box;
		}

		public int GetHeadHeroChanged() {
			// Returns 0 before login, when there is no lord.
			return session.Lord == null ? 0 : session.Lord.Head_hero_changed;
		}

		public bool IsUnlocked(string name) {
			// False before login, or when no unlocks came back.
			return session.Unlocks != null && session.Unlocks.Contains(name);
		}

		public Dictionary<string, string> setAndGetSwayParam() {
			// Reads the lord without a null check, so it needs a logged-in lord; planetId is set
			// only by SignUp and stays null after a plain LogIn.
			return new Dictionary<string, string> { { "lord_id", session.Lord.Id }, { "name", session.Lord.Name }, { "level", session.Lord.Level.ToString() }, { "planet", planetId } };
		}

		// not enough: opens the popup to buy or use the resource
		public bool CheckResourceEnough(int need, NavigatorCondiType type) {
			MsgLord l = session.Lord;
			// AP is compared with Ap and every other type with Morale: needing 5 with an Ap of 3
			// opens the buy popup and returns false. With no lord, the popup always opens.
			if (l != null && (type == NavigatorCondiType.AP ? l.Ap : l.Morale) >= need) {
				return true;
			}
			BuyResourcePopup.Open(type, null);
			return false;
		}

		/// <summary>
		/// Wraps a callback so the lord from the answer is stored, and lord.changed raised, before
		/// the caller's code runs.
		/// </summary>
		Action<T> WithLord<T>(Action<T> cb, Func<T, MsgLord> lordOf) {
			return res => {
				SetLord(lordOf(res));
				cb(res);
			};
		}

		void SetLord(MsgLord l) {
			// A null lord leaves the stored one in place and sends no event.
			if (l != null) {
				session.Lord = l;
				EventComponent.SendEvent("lord.changed");
			}
		}

		void SetTimeBox(MsgTimeBox box) {
			session.Time_box = box;
			// Setting the box, even to null, refreshes the chat.
			RefreshChat();
		}

		public void RefreshChat() {
			// Sends -1 when there is no time box; otherwise Time_left is cast to int.
			EventComponent.SendEvent("chat_refresh", new ChatHistory(session.Time_box != null ? (int)session.Time_box.Time_left : -1));
		}

		// puts each in place of the one with the same key, or adds it
		static void Merge<T>(List<T> list, Func<T, string> key, params T[] news) {
			foreach (T o in news) {
				// A linear search by key: merging id b into [a, b] replaces the second entry,
				// while merging c appends it. Repeated keys among the new items end up as one
				// entry, the last one winning.
				int i = list.FindIndex(e => key(e) == key(o));
				if (i >= 0) {
					list[i] = o;
				} else {
					list.Add(o);
				}
			}
		}

		void MergeHeroes(List<MsgHero> list) {
			// The shared list is changed in place, so any list already handed out by GetHeroes
			// sees the change.
			Merge(heroes.GetHeroes(), h => h.Id, list.ToArray());
			EventComponent.SendEvent("hero.changed");
		}

		public void GetPlanetList(Action<MsgAuthPlanetlistResponse> cb, ErrorCallback err = null) {
			Post(new PlanetListRequest(server), cb, err);
		}

		public void SignUp(string planetId, Action<MsgAuthSignupdpResponse> cb, ErrorCallback err = null) {
			Post(new SignUpRequest(server, planetId), res => {
				// planetId is stored only after a successful sign up.
				this.planetId = planetId;
				cb(res);
			}, err);
		}

		public void LogIn(Action<MsgAuthLogin2Response> cb, ErrorCallback err = null) {
			Post(new LoginRequest(server), res => {
				// The whole answer replaces the session, and the hero list is rebuilt from empty
				// so no hero from an earlier login stays. SetLord and SetTimeBox then raise their
				// events.
				session = res;
				heroes.GetHeroes().Clear();
				MergeHeroes(res.Heroes);
				SetLord(res.Lord);
				SetTimeBox(res.Time_box);
				cb(res);
			}, err);
		}

		public void Logout(Action cb, ErrorCallback err = null) {
			var req = new LogoutRequest(server);
			// LogoutRequest's success takes no answer, so this call builds the request itself. The
			// session and heroes are reset only on success, and a null cb is allowed.
			req.success = () => {
				session = new MsgAuthLogin2Response();
				heroes.GetHeroes().Clear();
				cb?.Invoke();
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

		// the platform friends (DPL); none when it has none or fails
		public void GetDPFriends(Action<List<DPL.Friend>> cb) {
			// Empty or null data gives an empty list; otherwise the data is read as JSON into
			// friends.
			DPL.Core.GetFriends(r => cb(string.IsNullOrEmpty(r.data) ? new List<DPL.Friend>() : LitJson.JsonMapper.ToObject<List<DPL.Friend>>(r.data)));
		}

		public void GetLordInfo(List<string> lordIds, Action<List<MsgLegionMember>> cb, ErrorCallback err = null) {
			Post(new LordInfoRequest(server, lordIds), cb, err);
		}

		public void GetColosseumIndex(Action<MsgColosseumIndexResponse> cb, ErrorCallback err = null) {
			Post(new ColosseumIndexRequest(server), cb, err);
		}

		public void GetColosseum(Action<MsgColosseum> cb, ErrorCallback err = null) {
			Post(new ColosseumRequest(server), cb, err);
		}

		public void EnterColosseum(List<string> heroIds, Action<MsgColosseumEnterResponse> cb, ErrorCallback err = null) {
			// The lord from the entry answer is stored before the callback runs.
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

		public void UseItem(string type, int count, Action<MsgItemUseResponse> cb, ErrorCallback err = null) {
			Post(new ItemUseRequest(server, type, count), res => {
				// The returned item replaces the stored item of the same type, or is added.
				Merge(session.Items, i => i.Type, res.Item);
				SetLord(res.Lord);
				cb(res);
			}, err);
		}

		public void UseSkipItem(string type, string taskId, Action<MsgItemUsetimereduceticketResponse> cb, ErrorCallback err = null) {
			Post(new ItemTimeReduceRequest(server, type, taskId), res => {
				Merge(session.Items, i => i.Type, res.Item);
				// Both the item and the task are merged; the lord is left untouched.
				Merge(session.Tasks, t => t.Id, res.Task);
				cb(res);
			}, err);
		}

		public void GetShopInfo(Action<MsgItemShopResponse> cb, ErrorCallback err = null) {
			Post(new ShopInfoRequest(server), res => {
				// Label lists are compared as joined label/item-id text, such as "sale/12,new/7",
				// with a null list reading as empty. Only a change in content or order stores the
				// new labels and raises shopevent.chagned.
				Func<List<MsgShopLabel>, string> text = l => string.Join(",", (l ?? new List<MsgShopLabel>()).ConvertAll(e => e.Label + "/" + e.Shop_item_id));
				if (text(res.Shop_labels) != text(session.Shop_labels)) {
					session.Shop_labels = res.Shop_labels;
					EventComponent.SendEvent("shopevent.chagned", res.Shop_labels);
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
				// Only Ap and Peace_time of the stored lord are updated in place from the short
				// lord in the answer, and SetLord then raises lord.changed; with no lord, no event
				// is raised.
				MergeHeroes(res.Heroes);
				MsgLord l = session.Lord;
				if (l != null) {
					l.Ap = res.Lord_simple.Ap;
					l.Peace_time = res.Lord_simple.Peace_time;
					SetLord(l);
				}
				cb(res);
			}, err);
		}

		public void RetreatSpot(string spotId, Action<MsgPortalRetreatResponse> cb, ErrorCallback err = null) {
			Post(new PortalRetreatRequest(server, spotId), res => {
				// A retreat only merges the returned heroes.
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
	}
}
