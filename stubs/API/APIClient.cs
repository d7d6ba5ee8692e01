// Stand-in for the game server's generated API client: answers every call at once from API.World and changes it.
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace API {
	public delegate void SuccessCallback(object payload);
	public delegate void FailCallback(int code, string msg, string msgCode);

	public class APIClient {
		// stored as host-clock seconds, answered as seconds from now
		static readonly string[] TIMES = { "Peace_time", "Next_ranking_starts_in", "Hp_full_in", "Time_left", "Appears_in", "War_ends_in", "Ends_in" };
		static int seq;
		readonly string address;
		// 1 signed up, 2 logged in
		int stage;

		/// <summary>
		/// Only stored: no connection is made to this address. It just has to be non-empty for Auth
		/// to pass and is named in the EC_AUTH message, whereas the real client sends its calls to
		/// the server there.
		/// </summary>
		public APIClient(string address) {
			this.address = address;
		}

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
			long v;
			return long.TryParse(S(d, k), out v) ? v : 0;
		}

		static int I(JsonData d, string k) {
			return (int)N(d, k);
		}

		// sets key, value pairs on d (new when null)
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
			foreach (JsonData e in list) {
				if (S(e, key) == id) {
					return e;
				}
			}
			return null;
		}

		static JsonData Find(string list, string key, string id) {
			return Find(Items(list), key, id);
		}

		// through a new wrapper: LitJson caches each node's own ToJson
		static JsonData Copy(JsonData d) {
			return JsonMapper.ToObject(Set(null, "v", d).ToJson())["v"];
		}

		// a GOLD, FOOD, RUNE, AP or MORALE reward adds to the lord's Gold, Food ...
		static void Apply(JsonData reward) {
			string t = S(reward, "Type_reward");
			string key = t == "" ? t : t[0] + t.Substring(1).ToLower();
			if (Has(Lord, key)) {
				Lord[key] = I(Lord, key) + I(reward, "Value");
			}
		}

		// heroes recover 1 HP a second until Hp_full_in
		static int CurHp(JsonData h) {
			return (int)Math.Max(0, N(h, "Hp_max") - Math.Max(0, N(h, "Hp_full_in") - Now));
		}

		static JsonData Heroes(JsonData ids, out int atk) {
			var a = Arr();
			atk = 0;
			foreach (JsonData id in ids ?? Arr()) {
				JsonData h = Find("heroes", "Id", id.ToString());
				if (h != null) {
					a.Add(h);
					atk += I(h, "Atk");
				}
			}
			return a;
		}

		static JsonData Report(string defender, bool win) {
			return Set(null, "Id", "report-" + (++seq), "Winner_id", win ? LordId : defender);
		}

		static void Ok<T>(SuccessCallback ok, params object[] kv) {
			Answer<T>(ok, Set(null, kv));
		}

		// answers a copy of d as T: times made relative to now, hero HP as of now
		static void Answer<T>(SuccessCallback ok, JsonData d) {
			d = Copy(d);
			Localize(d);
			ok(JsonMapper.ToObject<T>(d.ToJson()));
		}

		static void Localize(JsonData d) {
			if (d == null || !d.IsObject && !d.IsArray) {
				return;
			}
			if (Has(d, "Hp_max")) {
				d["Hp"] = CurHp(d);
			}
			foreach (string k in TIMES) {
				if (Has(d, k)) {
					d[k] = Math.Max(0, N(d, k) - Now);
				}
			}
			foreach (JsonData e in d.IsArray ? (IEnumerable)d : ((IDictionary)d).Values) {
				Localize(e);
			}
		}

		static bool Must(bool cond, FailCallback fail, string msgCode, string msg) {
			if (!cond) {
				fail(400, msg, msgCode);
			}
			return cond;
		}

		/// <summary>
		/// The session is only this object's stage field: auth_signupdp sets 1, auth_login2 sets 2
		/// and auth_delete resets it to 0. A new APIClient therefore starts logged out, and no
		/// server session or token is checked.
		/// </summary>
		bool Auth(FailCallback fail, int need = 2) {
			return Must(!string.IsNullOrEmpty(address) && stage >= need, fail, "EC_AUTH", "No session at " + address);
		}

		JsonData Spot(string id, FailCallback fail) {
			JsonData s = Find("spots", "Id", id);
			return Auth(fail) && Must(s != null, fail, "EC_SPOT", "Unknown spot " + id) ? s : null;
		}

		static JsonData TimeBox() {
			JsonData tb = Get("time_box");
			int step = I(tb, "Step");
			return tb == null || step >= tb["Steps"].Count ? null : Set(null, "Step", step, "Time_left", N(tb, "Time_left"), "Reward", tb["Steps"][step]["Reward"]);
		}

		public void auth_planetlist(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail, 0)) {
				Ok<MsgAuthPlanetlistResponse>(ok, "Planet_list", Items("planets"));
			}
		}

		public void auth_signupdp(string planetId, SuccessCallback ok, FailCallback fail) {
			if (Auth(fail, 0) && Must(Find("planets", "Id", planetId) != null, fail, "EC_PLANET", "Unknown planet " + planetId)) {
				stage = 1;
				Ok<MsgAuthSignupdpResponse>(ok, "Planet_id", planetId);
			}
		}

		public void auth_login2(SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail, 1)) {
				return;
			}
			if (S(Lord, "Withdrawn") == "True") {
				fail(133, "This lord has withdrawn", "EC_0133");
				return;
			}
			stage = 2;
			Ok<MsgAuthLogin2Response>(ok, "Lord", Lord, "Heroes", Items("heroes"), "Items", Items("items"), "Tasks", Items("tasks"),
				"Setting", Get("setting"), "Shop_labels", Items("shop_labels"), "Packages", Items("packages"), "Time_box", TimeBox(),
				"Unlocks", Items("unlocks"), "Paid_rune_amounts", Items("paid_runes"));
		}

		// an open box pays its reward and the next step starts waiting
		public void auth_gettimebox(SuccessCallback ok, FailCallback fail) {
			JsonData tb = Get("time_box"), box = TimeBox();
			if (!Auth(fail) || !Must(box != null && N(tb, "Time_left") <= Now, fail, "EC_TIMEBOX", "No open reward box")) {
				return;
			}
			Apply(box["Reward"]);
			int step = I(tb, "Step") + 1;
			tb["Step"] = step;
			if (step < tb["Steps"].Count) {
				tb["Time_left"] = Now + N(tb["Steps"][step], "Wait");
			}
			Ok<MsgAuthGettimeboxResponse>(ok, "Reward", box["Reward"], "Lord", Lord, "Time_box", TimeBox());
		}

		public void auth_delete(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail, 0)) {
				stage = 0;
				ok(null);
			}
		}

		public void lord_info(List<string> lordIds, SuccessCallback ok, FailCallback fail) {
			var a = Arr();
			foreach (string id in lordIds) {
				JsonData m = id == LordId ? Lord : Find("social_friends", "Lord_id", id);
				if (!Auth(fail) || !Must(m != null, fail, "EC_LORD", "Unknown lord " + id)) {
					return;
				}
				a.Add(Set(Copy(m), "Lord_id", id));
			}
			Answer<List<MsgLegionMember>>(ok, a);
		}

		public void colosseum_index(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				JsonData friends = Copy(Items("social_friends"));
				friends.Add(Set(null, "Lord_id", LordId, "Social_id", "", "Colosseum_win_count_best", I(Colo, "Win_count_best")));
				Ok<MsgColosseumIndexResponse>(ok, "Colosseum", Colo, "Social_friends", friends);
			}
		}

		public void colosseum_get(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				Answer<MsgColosseum>(ok, Colo);
			}
		}

		public void colosseum_enter(List<string> heroIds, SuccessCallback ok, FailCallback fail) {
			int need = I(Colo, "Need_morale");
			if (Auth(fail) && Must(S(Colo, "Status") == "IDLE" && I(Lord, "Morale") >= need, fail, "EC_COLOSSEUM", "Cannot enter")) {
				Lord["Morale"] = I(Lord, "Morale") - need;
				Set(Colo, "Status", "SELECT", "Win_count", 0, "Party", Arr(heroIds));
				Ok<MsgColosseumEnterResponse>(ok, "Colosseum", Colo, "Lord", Lord);
			}
		}

		static JsonData BattleInfo() {
			int atk;
			return Set(null, "Heroes", Heroes(Colo["Party"], out atk));
		}

		public void colosseum_choose(string optionId, SuccessCallback ok, FailCallback fail) {
			if (Auth(fail) && Must(S(Colo, "Status") == "SELECT" && Find(Colo["Options"], "Id", optionId) != null, fail, "EC_OPTION", "Cannot choose " + optionId)) {
				Set(Colo, "Status", "BATTLE", "Battle_id", "colo-" + (++seq), "Option_id", optionId);
				Ok<MsgColosseumChooseResponse>(ok, "Battle_id", Colo["Battle_id"], "Battle_info", BattleInfo());
			}
		}

		bool Battle(string battleId, FailCallback fail) {
			return Auth(fail) && Must(!string.IsNullOrEmpty(battleId) && battleId == S(Colo, "Battle_id"), fail, "EC_BATTLE", "Unknown battle " + battleId);
		}

		public void land_battleinfo(string battleId, SuccessCallback ok, FailCallback fail) {
			if (Battle(battleId, fail)) {
				Answer<MsgLandBattleinfoResponse>(ok, BattleInfo());
			}
		}

		// a win (party might reaches the option's power) adds the option's battle count and pays its reward
		public void colosseum_battledone(string battleId, SuccessCallback ok, FailCallback fail) {
			if (!Battle(battleId, fail)) {
				return;
			}
			JsonData opt = Find(Colo["Options"], "Id", S(Colo, "Option_id"));
			int might;
			foreach (JsonData h in Heroes(Colo["Party"], out might)) {
				might += CurHp(h) / 10;
			}
			bool win = might >= I(opt, "Power");
			JsonData clear = win ? opt["Reward"] : Set(null, "Type_reward", "");
			int count = win ? I(Colo, "Win_count") + I(opt, "Battle_count") : 0;
			Set(Colo, "Status", win ? "SELECT" : "IDLE", "Win_count", count, "Win_count_best", Math.Max(count, I(Colo, "Win_count_best")), "Battle_id", "", "Option_id", "");
			if (!win) {
				Colo["Party"] = Arr();
			}
			Apply(clear);
			Ok<MsgColosseumBattledoneResponse>(ok, "Report", Report(S(opt, "Id"), win), "Colosseum", Colo, "Clear_reward", clear, "Lord", Lord);
		}

		public void colosseum_ranking(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				Ok<MsgColosseumRankingResponse>(ok, "Reward_plans", Colo["Reward_plans"], "My_rank", I(Colo, "My_rank"));
			}
		}

		JsonData Take(string type, int count, FailCallback fail) {
			JsonData it = Find("items", "Type", type);
			return Auth(fail) && Must(count > 0 && I(it, "Count") >= count, fail, "EC_ITEM_COUNT", "Not enough " + type) ? Set(it, "Count", I(it, "Count") - count) : null;
		}

		public void item_use(string type, int count, SuccessCallback ok, FailCallback fail) {
			JsonData it = Take(type, count, fail);
			if (it != null) {
				Apply(Set(null, "Type_reward", S(it, "Type_effect"), "Value", I(it, "Value") * count));
				Ok<MsgItemUseResponse>(ok, "Item", it, "Lord", Lord);
			}
		}

		public void item_usetimereduceticket(string type, string taskId, SuccessCallback ok, FailCallback fail) {
			JsonData task = Find("tasks", "Id", taskId);
			JsonData it = Must(task != null, fail, "EC_TASK", "Unknown task " + taskId) ? Take(type, 1, fail) : null;
			if (it != null) {
				task["Time_left"] = Math.Max(Now, N(task, "Time_left") - N(it, "Value"));
				Ok<MsgItemUsetimereduceticketResponse>(ok, "Item", it, "Task", task);
			}
		}

		public void item_shop(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				Ok<MsgItemShopResponse>(ok, "Shop_labels", Items("shop_labels"));
			}
		}

		public void quest_list(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				Ok<MsgQuestListResponse>(ok, "Quests", Items("quests"));
			}
		}

		public void quest_complete(string questId, SuccessCallback ok, FailCallback fail) {
			JsonData q = Find("quests", "Quest_id", questId);
			if (Auth(fail) && Must(S(q, "Is_completed") == "True", fail, "EC_QUEST", "No completed quest " + questId)) {
				Apply(q["Reward"]);
				((IList)W["quests"]).Remove(q);
				Ok<MsgQuestCompleteResponse>(ok, "Lord", Lord);
			}
		}

		public void portal_index(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				Ok<MsgPortalIndexResponse>(ok, "Spots", Items("spots"), "Devan_elite", Get("devan_elite"), "Legions", Items("legions"));
			}
		}

		public void portal_scout(MsgPortalScoutRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Spot(req.Spot_id, fail);
			if (s != null) {
				Ok<MsgPortalScoutResponse>(ok, "Spot", s, "Heroes", Has(s, "Garrison") ? s["Garrison"] : Arr());
			}
		}

		// the party takes the spot when its attack sum reaches the spot's power
		public void portal_attack(MsgPortalAttackRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Spot(req.Spot_id, fail), ids = Arr(req.Hero_ids);
			int atk;
			JsonData party = Heroes(ids, out atk);
			if (s == null) {
				return;
			}
			bool win = atk >= I(s, "Power");
			if (win) {
				Set(s, "Owner_id", LordId, "Deployed", ids);
			}
			Ok<MsgPortalAttackResponse>(ok, "Report", Report(req.Spot_id, win), "Heroes", party, "Lord_simple", Lord, "Spot", s);
		}

		public void portal_retreat(MsgPortalRetreatRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Spot(req.Spot_id, fail);
			int atk;
			if (s != null) {
				JsonData heroes = Heroes(Has(s, "Deployed") ? s["Deployed"] : null, out atk);
				Set(s, "Owner_id", "", "Deployed", Arr());
				Ok<MsgPortalRetreatResponse>(ok, "Heroes", heroes, "Spot", s);
			}
		}

		// a trade on a spot pays half its power in gold after power seconds
		public void portal_tradeinfo(MsgPortalTradeinfoRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Spot(req.Spot_id, fail);
			if (s != null) {
				Ok<MsgPortalTradeinfoResponse>(ok, "Reward_gold", I(s, "Power") / 2);
			}
		}

		public void portal_trade(MsgPortalTradeRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Spot(req.Spot_id, fail);
			if (s != null) {
				s["Time_left"] = Now + I(s, "Power");
				Items("trades").Add(Set(null, "Id", "trade-" + (++seq), "Reward_gold", I(s, "Power") / 2));
				Ok<MsgPortalTradeResponse>(ok, "Spot", s);
			}
		}

		public void portal_tradereceive(MsgPortalTradereceiveRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData t = Find("trades", "Id", req.Trade_id);
			if (Auth(fail) && Must(t != null, fail, "EC_TRADE", "Unknown trade " + req.Trade_id)) {
				((IList)W["trades"]).Remove(t);
				JsonData gain = Set(null, "Type_reward", "GOLD", "Value", I(t, "Reward_gold"), "Desc", "Gold " + I(t, "Reward_gold"));
				Apply(gain);
				Ok<MsgPortalTradereceiveResponse>(ok, "Lord", Lord, "Reward", gain);
			}
		}

		public void portal_tradehistory(SuccessCallback ok, FailCallback fail) {
			if (Auth(fail)) {
				Ok<MsgPortalTradehistoryResponse>(ok, "Trades", Items("trades"));
			}
		}

		public void portal_negoinfo(MsgPortalNegoinfoRequest req, SuccessCallback ok, FailCallback fail) {
			if (Spot(req.Spot_id, fail) != null) {
				Ok<MsgPortalNegoinfoResponse>(ok, "Options", Items("nego_options"));
			}
		}

		// an option takes a spot whose power is at most its Power_max
		public void portal_negotiate(MsgPortalNegotiateRequest req, SuccessCallback ok, FailCallback fail) {
			JsonData s = Spot(req.Spot_id, fail);
			if (s == null) {
				return;
			}
			bool success = I(s, "Power") <= I(Find("nego_options", "Id", req.Option_id), "Power_max");
			if (success) {
				Set(s, "Owner_id", LordId, "Deployed", Arr());
			}
			Ok<MsgPortalNegotiateResponse>(ok, "Lord", Lord, "Spot", s, "Is_success", success);
		}

		public void portal_treasure(MsgPortalTreasureRequest req, SuccessCallback ok, FailCallback fail) {
			var found = new List<JsonData>();
			foreach (string id in req.Treasure_ids) {
				JsonData t = Find("treasures", "Id", id);
				if (!Auth(fail) || !Must(t != null, fail, "EC_TREASURE", "Unknown treasure " + id)) {
					return;
				}
				found.Add(t);
			}
			foreach (JsonData t in found) {
				Apply(t["Reward"]);
				((IList)W["treasures"]).Remove(t);
			}
			Ok<MsgPortalTreasureResponse>(ok, "Lord", Lord, "Rewards", Arr(found.ConvertAll(t => t["Reward"])));
		}

		public void portal_warfog(MsgPortalWarfogRequest req, SuccessCallback ok, FailCallback fail) {
			if (!Auth(fail)) {
				return;
			}
			var spots = Arr();
			foreach (JsonData s in Items("spots")) {
				if (S(s, "Warfog_id") == req.Warfog_id) {
					spots.Add(Set(s, "Warfog_id", ""));
				}
			}
			Ok<MsgPortalWarfogResponse>(ok, "Lord", Lord, "Warfog_spots", spots);
		}
	}
}
