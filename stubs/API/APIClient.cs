// Stand-in for the game server's generated API client: answers every call at once from API.World and changes it.
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace API {
	public delegate void SuccessCallback(object payload);
	public delegate void FailCallback(int code, string msg, string msgCode);

	public class APIClient {
		// keys holding a time: stored as host-clock seconds, answered as seconds from now
		static readonly string[] TIMES = { "Peace_time", "Next_ranking_starts_in", "Hp_full_in", "Time_left", "Appears_in", "War_ends_in", "Created_at", "Ends_in" };
		static readonly Dictionary<string, string> RESOURCES = new Dictionary<string, string> {
			{ "GOLD", "Gold" }, { "FOOD", "Food" }, { "RUNE", "Rune" }, { "AP", "Ap" }, { "MORALE", "Morale" } };
		static int seq;

		readonly string address;
		string planet;
		bool loggedIn;

		public APIClient(string address) {
			this.address = address;
		}

		#region world helpers
		static JsonData W { get { return World.Data; } }
		static JsonData Lord { get { return W["lord"]; } }
		static JsonData Colo { get { return W["colosseum"]; } }
		static string LordId { get { return S(Lord, "Id"); } }
		static long Now { get { return World.Now; } }

		static bool Has(JsonData d, string k) {
			return d != null && d.IsObject && d.ContainsKey(k) && d[k] != null;
		}

		static string S(JsonData d, string k) {
			return Has(d, k) ? d[k].ToString() : "";
		}

		static long N(JsonData d, string k) {
			JsonData v = Has(d, k) ? d[k] : null;
			return v == null ? 0 : v.IsLong ? (long)v : v.IsInt ? (int)v : v.IsDouble ? (long)(double)v : 0;
		}

		static int I(JsonData d, string k) {
			return (int)N(d, k);
		}

		static bool B(JsonData d, string k) {
			return Has(d, k) && d[k].IsBoolean && (bool)d[k];
		}

		// sets key, value pairs on d (a new object when null)
		static JsonData Set(JsonData d, params object[] kv) {
			d = d ?? new JsonData();
			for (int i = 0; i < kv.Length; i += 2) {
				d[(string)kv[i]] = kv[i + 1] == null ? null : kv[i + 1] as JsonData ?? new JsonData(kv[i + 1]);
			}
			return d;
		}

		static JsonData Arr(IEnumerable items = null) {
			var a = new JsonData();
			a.SetJsonType(JsonType.Array);
			foreach (object o in items ?? new object[0]) {
				a.Add(o);
			}
			return a;
		}

		static JsonData Get(string key) {
			return Has(W, key) ? W[key] : null;
		}

		// a list of the world, made when missing
		static JsonData Items(string key) {
			if (!Has(W, key)) {
				W[key] = Arr();
			}
			return W[key];
		}

		static JsonData Find(JsonData list, string key, string id) {
			for (int i = 0; list != null && i < list.Count; i++) {
				if (S(list[i], key) == id) {
					return list[i];
				}
			}
			return null;
		}

		static JsonData FindAll(JsonData list, Predicate<JsonData> match) {
			var a = Arr();
			for (int i = 0; i < list.Count; i++) {
				if (match(list[i])) {
					a.Add(list[i]);
				}
			}
			return a;
		}

		static void Remove(JsonData list, JsonData e) {
			for (int i = 0; i < list.Count; i++) {
				if (ReferenceEquals(list[i], e)) {
					((IList)list).RemoveAt(i);
					return;
				}
			}
		}

		// a fresh deep copy (through a new wrapper: LitJson caches each node's own ToJson)
		static JsonData Copy(JsonData d) {
			return JsonMapper.ToObject(Set(null, "v", d).ToJson())["v"];
		}

		static void Add(string key, long v) {
			Lord[key] = I(Lord, key) + (int)v;
		}

		static void Apply(JsonData reward) {
			string key;
			if (reward != null && RESOURCES.TryGetValue(S(reward, "Type_reward"), out key)) {
				Add(key, N(reward, "Value"));
			}
		}

		static JsonData Gain(JsonData reward) {
			JsonData g = Copy(reward);
			return S(g, "Type_reward") == "BOOSTER" ? Set(g, "Ends_in", Now + N(g, "Value")) : g;
		}

		// heroes recover 1 HP a second until Hp_full_in
		static int CurHp(JsonData h) {
			return (int)Math.Max(0, N(h, "Hp_max") - Math.Max(0, N(h, "Hp_full_in") - Now));
		}

		static void Damage(JsonData h, int dmg) {
			h["Hp_full_in"] = Now + N(h, "Hp_max") - Math.Max(0, CurHp(h) - dmg);
		}

		// the lord's heroes with these ids (unknown ids left out)
		static JsonData Heroes(JsonData ids) {
			var a = Arr();
			for (int i = 0; ids != null && i < ids.Count; i++) {
				JsonData h = Find(Items("heroes"), "Id", ids[i].ToString());
				if (h != null) {
					a.Add(h);
				}
			}
			return a;
		}

		static JsonData Report(string id, string defender, bool win, string log) {
			return Set(null, "Id", id, "Attacker_id", LordId, "Defender_id", defender, "Winner_id", win ? LordId : defender,
				"Logs", Arr(new[] { log }), "Created_at", Now);
		}

		// answers T built from key, value pairs: times made relative to now, hero HP as of now
		static void Ok<T>(SuccessCallback ok, params object[] kv) {
			JsonData c = Copy(Set(null, kv));
			Localize(c);
			ok(JsonMapper.ToObject<T>(c.ToJson()));
		}

		static void Localize(JsonData d) {
			if (d != null && d.IsArray) {
				for (int i = 0; i < d.Count; i++) {
					Localize(d[i]);
				}
			}
			if (d == null || !d.IsObject) {
				return;
			}
			if (Has(d, "Hp_max")) {
				d["Hp"] = CurHp(d);
			}
			foreach (string k in TIMES) {
				if (Has(d, k)) {
					long t = N(d, k) - Now;
					d[k] = k == "Created_at" ? t : Math.Max(0, t);
				}
			}
			foreach (string k in new List<string>(d.Keys)) {
				Localize(d[k]);
			}
		}

		static bool Fail(FailCallback fail, string msgCode, string msg) {
			fail(400, msg, msgCode);
			return false;
		}

		bool Reach(FailCallback fail) {
			if (string.IsNullOrEmpty(address) || !S(Get("platform"), "server").Contains(address)) {
				fail(-1, "No game server at " + address, "EC_NET");
				return false;
			}
			return true;
		}

		bool Auth(FailCallback fail) {
			return Reach(fail) && (loggedIn || Fail(fail, "EC_AUTH", "Not logged in"));
		}

		static JsonData TimeBox() {
			JsonData tb = Get("time_box");
			int step = I(tb, "Step");
			return tb == null || step >= tb["Steps"].Count ? null
				: Set(null, "Step", step, "Time_left", N(tb, "Time_left"), "Reward", tb["Steps"][step]["Reward"]);
		}
		#endregion

		#region auth
		public void auth_planetlist(SuccessCallback ok, FailCallback fail) {
			if (!Reach(fail)) return;
			Ok<MsgAuthPlanetlistResponse>(ok, "Planet_list", Items("planets"));
		}

		public void auth_signupdp(string planetId, SuccessCallback ok, FailCallback fail) {
			if (!Reach(fail)) return;
			if (Find(Items("planets"), "Id", planetId) == null) {
				Fail(fail, "EC_PLANET", "Unknown planet " + planetId);
				return;
			}
			planet = planetId;
			Ok<MsgAuthSignupdpResponse>(ok, "Planet_id", planetId);
		}

		public void auth_login2(SuccessCallback ok, FailCallback fail) {
			if (!Reach(fail)) return;
			if (planet == null) {
				Fail(fail, "EC_AUTH", "Sign up to a planet first");
				return;
			}
			if (B(Lord, "Withdrawn")) {
				fail(133, "This lord has withdrawn", "EC_0133");
				return;
			}
			loggedIn = true;
			Ok<MsgAuthLogin2Response>(ok, "Lord", Lord, "Heroes", Items("heroes"), "Items", Items("items"), "Tasks", Items("tasks"),
				"Setting", Get("setting"), "Shop_labels", Items("shop_labels"), "Packages", Items("packages"), "Time_box", TimeBox(),
				"Unlocks", Items("unlocks"), "Paid_rune_amounts", Items("paid_runes"));
		}

		// the box opens at its Time_left; its reward is applied and the next step starts waiting
		public void auth_gettimebox(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData tb = Get("time_box");
			JsonData box = TimeBox();
			if (box == null || N(tb, "Time_left") > Now) {
				Fail(fail, "EC_TIMEBOX", box == null ? "No reward box left" : "The reward box is not open yet");
				return;
			}
			Apply(box["Reward"]);
			int step = I(tb, "Step") + 1;
			tb["Step"] = step;
			if (step < tb["Steps"].Count) {
				tb["Time_left"] = Now + N(tb["Steps"][step], "Wait");
			}
			Ok<MsgAuthGettimeboxResponse>(ok, "Reward", Gain(box["Reward"]), "Lord", Lord, "Time_box", TimeBox());
		}

		public void auth_delete(SuccessCallback ok, FailCallback fail) {
			if (!Reach(fail)) return;
			loggedIn = false;
			planet = null;
			ok(null);
		}

		public void lord_info(List<string> lordIds, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			var a = Arr();
			foreach (string id in lordIds ?? new List<string>()) {
				JsonData m = id == LordId ? Lord : Find(Items("social_friends"), "Lord_id", id);
				if (m == null) {
					Fail(fail, "EC_LORD", "Unknown lord " + id);
					return;
				}
				a.Add(Set(Copy(m), "Lord_id", id));
			}
			ok(JsonMapper.ToObject<List<MsgLegionMember>>(a.ToJson()));
		}
		#endregion

		#region colosseum
		public void colosseum_index(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData friends = Copy(Items("social_friends"));
			friends.Add(Set(null, "Lord_id", LordId, "Social_id", "", "Colosseum_win_count_best", I(Colo, "Win_count_best")));
			Ok<MsgColosseumIndexResponse>(ok, "Colosseum", Colo, "Social_friends", friends);
		}

		public void colosseum_get(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData c = Copy(Colo);
			Localize(c);
			ok(JsonMapper.ToObject<MsgColosseum>(c.ToJson()));
		}

		public void colosseum_enter(List<string> heroIds, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData ids = Arr(heroIds);
			int need = I(Colo, "Need_morale");
			if (S(Colo, "Status") != "IDLE") {
				Fail(fail, "EC_COLOSSEUM", "Already in the colosseum");
			} else if (ids.Count == 0 || Heroes(ids).Count != ids.Count) {
				Fail(fail, "EC_HERO", "Unknown or no heroes");
			} else if (I(Lord, "Morale") < need) {
				Fail(fail, "EC_MORALE", "Not enough morale");
			} else {
				Add("Morale", -need);
				Set(Colo, "Status", "SELECT", "Win_count", 0, "Party", ids);
				Ok<MsgColosseumEnterResponse>(ok, "Colosseum", Colo, "Lord", Lord);
			}
		}

		static JsonData Option() {
			return Find(Colo["Options"], "Id", S(Colo, "Option_id"));
		}

		static JsonData BattleInfo() {
			return Set(null, "Battle_id", S(Colo, "Battle_id"), "Heroes", Heroes(Colo["Party"]), "Enemy_power", I(Option(), "Power"));
		}

		bool Battle(string battleId, FailCallback fail) {
			return Auth(fail) && (!string.IsNullOrEmpty(battleId) && battleId == S(Colo, "Battle_id") || Fail(fail, "EC_BATTLE", "Unknown battle " + battleId));
		}

		public void colosseum_choose(string optionId, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			if (S(Colo, "Status") != "SELECT" || Find(Colo["Options"], "Id", optionId) == null) {
				Fail(fail, "EC_OPTION", "Cannot choose option " + optionId + " now");
				return;
			}
			Set(Colo, "Status", "BATTLE", "Battle_id", "colo-" + (++seq), "Option_id", optionId);
			Ok<MsgColosseumChooseResponse>(ok, "Battle_id", Colo["Battle_id"], "Battle_info", BattleInfo());
		}

		public void land_battleinfo(string battleId, SuccessCallback ok, FailCallback fail) {
			if (!Battle(battleId, fail)) return;
			Ok<MsgLandBattleinfoResponse>(ok, "Battle_id", battleId, "Heroes", Heroes(Colo["Party"]), "Enemy_power", I(Option(), "Power"));
		}

		// The party wins when its might (attack + HP/10 of each hero) reaches the option's power: the
		// streak grows by the option's battle count and its reward is paid; a loss ends the run.
		public void colosseum_battledone(string battleId, SuccessCallback ok, FailCallback fail) {
			if (!Battle(battleId, fail)) return;
			JsonData opt = Option();
			JsonData party = Heroes(Colo["Party"]);
			int might = 0;
			for (int i = 0; i < party.Count; i++) {
				might += I(party[i], "Atk") + CurHp(party[i]) / 10;
			}
			int power = I(opt, "Power");
			bool win = might >= power;
			JsonData clear = win ? opt["Reward"] : Set(null, "Type_reward", "");
			if (win) {
				int count = I(Colo, "Win_count") + I(opt, "Battle_count");
				Set(Colo, "Status", "SELECT", "Win_count", count, "Win_count_best", Math.Max(count, I(Colo, "Win_count_best")));
				Apply(clear);
			} else {
				Set(Colo, "Status", "IDLE", "Win_count", 0, "Party", Arr());
			}
			Set(Colo, "Battle_id", "", "Option_id", "");
			Ok<MsgColosseumBattledoneResponse>(ok, "Report", Report(battleId, S(opt, "Id"), win, "Might " + might + " vs power " + power),
				"Colosseum", Colo, "Clear_reward", clear, "Lord", Lord);
		}

		public void colosseum_ranking(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			Ok<MsgColosseumRankingResponse>(ok, "Reward_plans", Colo["Reward_plans"], "My_rank", I(Colo, "My_rank"));
		}
		#endregion

		#region items, shop, quests
		// takes count of the item away when it exists, fits the use (a ticket or not) and is enough
		JsonData TakeItem(string type, bool ticket, int count, FailCallback fail) {
			JsonData it = Find(Items("items"), "Type", type);
			if (it == null || (S(it, "Type_effect") == "TIME_REDUCE") != ticket) {
				Fail(fail, "EC_ITEM", "Cannot use item " + type + " here");
				return null;
			}
			if (count < 1 || I(it, "Count") < count) {
				Fail(fail, "EC_ITEM_COUNT", "Not enough " + type);
				return null;
			}
			it["Count"] = I(it, "Count") - count;
			return it;
		}

		public void item_use(string type, int count, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData it = TakeItem(type, false, count, fail);
			if (it == null) return;
			Apply(Set(null, "Type_reward", S(it, "Type_effect"), "Value", N(it, "Value") * count));
			Ok<MsgItemUseResponse>(ok, "Item", it, "Lord", Lord);
		}

		public void item_usetimereduceticket(string type, string taskId, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData task = Find(Items("tasks"), "Id", taskId);
			JsonData it = task == null ? null : TakeItem(type, true, 1, fail);
			if (task == null) {
				Fail(fail, "EC_TASK", "Unknown task " + taskId);
			} else if (it != null) {
				task["Time_left"] = Math.Max(Now, N(task, "Time_left") - N(it, "Value"));
				Ok<MsgItemUsetimereduceticketResponse>(ok, "Item", it, "Task", task);
			}
		}

		public void item_shop(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			Ok<MsgItemShopResponse>(ok, "Shop_labels", Items("shop_labels"));
		}

		public void quest_list(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			Ok<MsgQuestListResponse>(ok, "Quests", Items("quests"));
		}

		public void quest_complete(string questId, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData q = Find(Items("quests"), "Quest_id", questId);
			if (!B(q, "Is_completed")) {
				Fail(fail, "EC_QUEST", "No completed quest " + questId);
				return;
			}
			Apply(q["Reward"]);
			Remove(Items("quests"), q);
			Ok<MsgQuestCompleteResponse>(ok, "Lord", Lord);
		}
		#endregion

		#region portal
		static bool Visible(JsonData spot) {
			string fog = S(spot, "Warfog_id");
			return fog == "" || Find(Items("warfogs"), "Id", fog) == null;
		}

		// a visible spot; with mine set, one that is (true) or is not (false) the lord's
		JsonData Spot(string id, bool? mine, FailCallback fail) {
			JsonData s = Find(Items("spots"), "Id", id);
			if (s == null || !Visible(s)) {
				Fail(fail, "EC_SPOT", "Unknown spot " + id);
			} else if (mine.HasValue && (S(s, "Owner_id") == LordId) != mine.Value) {
				Fail(fail, "EC_SPOT", mine.Value ? "Not your spot" : "Already your spot");
			} else {
				return s;
			}
			return null;
		}

		public void portal_index(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			Ok<MsgPortalIndexResponse>(ok, "Spots", FindAll(Items("spots"), Visible), "Devan_elite", Get("devan_elite"), "Legions", Items("legions"));
		}

		public void portal_scout(MsgPortalScoutRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, null, fail) : null;
			if (s == null) return;
			Ok<MsgPortalScoutResponse>(ok, "Spot", s, "Heroes", Has(s, "Garrison") ? s["Garrison"] : Arr());
		}

		// Costs 1 AP and ends the peace time. The party wins when its attack sum reaches the spot's
		// power, and holds the spot; each hero takes power / (2 * party size) damage.
		public void portal_attack(MsgPortalAttackRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, false, fail) : null;
			if (s == null) return;
			JsonData ids = Arr(req.Hero_ids);
			JsonData party = Heroes(ids);
			if (party.Count == 0 || party.Count != ids.Count || FindAll(party, h => CurHp(h) == 0).Count > 0) {
				Fail(fail, "EC_HERO", "Unknown, no or fallen heroes");
				return;
			}
			if (I(Lord, "Ap") < 1) {
				Fail(fail, "EC_AP", "Not enough AP");
				return;
			}
			int atk = 0;
			int power = I(s, "Power");
			for (int i = 0; i < party.Count; i++) {
				atk += I(party[i], "Atk");
				Damage(party[i], power / (2 * party.Count));
			}
			bool win = atk >= power;
			Add("Ap", -1);
			Lord["Peace_time"] = 0;
			if (win) {
				Set(s, "Owner_id", LordId, "Status", "OCCUPIED", "Deployed", ids);
			}
			Ok<MsgPortalAttackResponse>(ok, "Report", Report("portal-" + (++seq), req.Spot_id, win, "Attack " + atk + " vs defense " + power),
				"Heroes", party, "Lord_simple", Set(null, "Id", LordId, "Ap", I(Lord, "Ap"), "Peace_time", 0), "Spot", s);
		}

		public void portal_retreat(MsgPortalRetreatRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, true, fail) : null;
			if (s == null) return;
			JsonData heroes = Heroes(Has(s, "Deployed") ? s["Deployed"] : null);
			Set(s, "Owner_id", "", "Status", "FREE", "Deployed", Arr());
			Ok<MsgPortalRetreatResponse>(ok, "Heroes", heroes, "Spot", s);
		}

		// a trade on a spot pays half its power in gold after power seconds
		public void portal_tradeinfo(MsgPortalTradeinfoRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, null, fail) : null;
			if (s == null) return;
			Ok<MsgPortalTradeinfoResponse>(ok, "Spot_id", req.Spot_id, "Reward_gold", I(s, "Power") / 2, "Duration", I(s, "Power"));
		}

		public void portal_trade(MsgPortalTradeRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, true, fail) : null;
			if (s == null) return;
			if (Find(Items("trades"), "Spot_id", req.Spot_id) != null) {
				Fail(fail, "EC_TRADE", "A trade is running on " + req.Spot_id);
				return;
			}
			s["Time_left"] = Now + I(s, "Power");
			Items("trades").Add(Set(null, "Id", "trade-" + (++seq), "Spot_id", req.Spot_id, "Reward_gold", I(s, "Power") / 2, "Time_left", s["Time_left"]));
			Ok<MsgPortalTradeResponse>(ok, "Spot", s);
		}

		public void portal_tradereceive(MsgPortalTradereceiveRequest req, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData t = Find(Items("trades"), "Id", req.Trade_id);
			if (t == null || N(t, "Time_left") > Now) {
				Fail(fail, "EC_TRADE", t == null ? "Unknown trade " + req.Trade_id : "The trade is not ready");
				return;
			}
			Remove(Items("trades"), t);
			JsonData s = Find(Items("spots"), "Id", S(t, "Spot_id"));
			if (s != null) {
				s["Time_left"] = 0;
			}
			JsonData gain = Set(null, "Type_reward", "GOLD", "Value", I(t, "Reward_gold"), "Desc", "Gold " + I(t, "Reward_gold"));
			Apply(gain);
			Ok<MsgPortalTradereceiveResponse>(ok, "Lord", Lord, "Reward", gain);
		}

		public void portal_tradehistory(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData trades = Copy(Items("trades"));
			for (int i = 0; i < trades.Count; i++) {
				trades[i]["Is_ready"] = N(trades[i], "Time_left") <= Now;
			}
			Ok<MsgPortalTradehistoryResponse>(ok, "Trades", trades);
		}

		// an option wins a spot whose power is at most its Power_max
		public void portal_negoinfo(MsgPortalNegoinfoRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, null, fail) : null;
			if (s == null) return;
			JsonData opts = Copy(Items("nego_options"));
			for (int i = 0; i < opts.Count; i++) {
				opts[i]["Is_possible"] = I(s, "Power") <= I(opts[i], "Power_max");
			}
			Ok<MsgPortalNegoinfoResponse>(ok, "Options", opts);
		}

		public void portal_negotiate(MsgPortalNegotiateRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Auth(fail) ? Spot(req.Spot_id, false, fail) : null;
			if (s == null) return;
			JsonData o = Find(Items("nego_options"), "Id", req.Option_id);
			if (o == null || I(Lord, "Gold") < I(o, "Cost_gold")) {
				Fail(fail, o == null ? "EC_OPTION" : "EC_GOLD", o == null ? "Unknown option " + req.Option_id : "Not enough gold");
				return;
			}
			Add("Gold", -I(o, "Cost_gold"));
			bool success = I(s, "Power") <= I(o, "Power_max");
			if (success) {
				Set(s, "Owner_id", LordId, "Status", "OCCUPIED", "Deployed", Arr());
			}
			Ok<MsgPortalNegotiateResponse>(ok, "Lord", Lord, "Spot", s, "Is_success", success);
		}

		public void portal_treasure(MsgPortalTreasureRequest req, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			var found = new List<JsonData>();
			foreach (string id in req.Treasure_ids ?? new List<string>()) {
				JsonData t = Find(Items("treasures"), "Id", id);
				if (t == null || found.Contains(t)) {
					Fail(fail, "EC_TREASURE", "Unknown treasure " + id);
					return;
				}
				found.Add(t);
			}
			var gains = Arr();
			foreach (JsonData t in found) {
				Apply(t["Reward"]);
				gains.Add(Gain(t["Reward"]));
				Remove(Items("treasures"), t);
			}
			Ok<MsgPortalTreasureResponse>(ok, "Lord", Lord, "Rewards", gains);
		}

		public void portal_warfog(MsgPortalWarfogRequest req, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) return;
			JsonData w = Find(Items("warfogs"), "Id", req.Warfog_id);
			if (w == null || I(Lord, "Ap") < I(w, "Cost_ap")) {
				Fail(fail, w == null ? "EC_WARFOG" : "EC_AP", w == null ? "Unknown warfog " + req.Warfog_id : "Not enough AP");
				return;
			}
			Add("Ap", -I(w, "Cost_ap"));
			Remove(Items("warfogs"), w);
			Ok<MsgPortalWarfogResponse>(ok, "Lord", Lord, "Warfog_spots", FindAll(Items("spots"), sp => S(sp, "Warfog_id") == req.Warfog_id));
		}
		#endregion
	}
}
