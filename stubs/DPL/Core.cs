// Stand-in for the platform SDK (DPL): sign-in, links, user, friends, scores and addresses from the world's "platform" part.
using System;
using System.Collections.Generic;
using LitJson;

namespace DPL {
	public static class Core {
		public static bool AdvertiseAgreement;
		public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
		private static readonly HashSet<string> linked = new HashSet<string>();
		private static string provider;
		private static int initCount;

		public static bool IsLoggedIn { get { return provider != null; } }
		public static string ServerAddress { get { return Text(Get("server")); } }
		public static string CdnAddress { get { return Text(Get("cdn")); } }

		public static class AccountInfo {
			// A guest account is never linked to a social account.
			public static bool IsLinked(string provider) {
				return provider != "GUEST" && linked.Contains(provider);
			}
		}

		// The world's "init_failures" first attempts fail; then "in_review" decides the status.
		public static void Initialize(Action<Result> callback) {
			initCount++;
			JsonData fails = Get("init_failures");
			Status s = fails != null && fails.IsInt && initCount <= (int)fails ? Status.NetworkFailed
				: Flag("in_review") ? Status.InReview : Status.Success;
			callback(new Result(s, s.ToString(), null));
		}

		public static void SignUp(string provider, Action<Result> callback) {
			JsonData user = User(provider);
			if (user == null) {
				callback(new Result(Status.NotLoggedIn, "No " + provider + " account", null));
				return;
			}
			Core.provider = provider;
			linked.Add(provider);
			callback(new Result(Status.Success, provider, user.ToJson()));
		}

		public static void GetUser(string socialType, Action<Result> callback) {
			JsonData user = linked.Contains(socialType) ? User(socialType) : null;
			if (user == null) {
				callback(new Result(Status.NotLoggedIn, "Not logged in " + socialType, null));
			} else {
				callback(new Result(Status.Success, socialType, user.ToJson()));
			}
		}

		// data: the world's friends as a JSON array of {id, picture, name}
		public static void GetFriends(Action<Result> callback) {
			if (!IsLoggedIn) {
				callback(new Result(Status.NotLoggedIn, "Not logged in", null));
				return;
			}
			JsonData friends = Get("friends");
			callback(new Result(Status.Success, "friends", friends != null ? friends.ToJson() : "[]"));
		}

		public static void ReportScore(string provider, long score) {
			if (AccountInfo.IsLinked(provider)) {
				Scores[provider] = score;
			}
		}

		public static void Reset() {
			provider = null;
			linked.Clear();
			Scores.Clear();
			initCount = 0;
			AdvertiseAgreement = false;
		}

		private static JsonData User(string provider) {
			JsonData users = Get("users");
			return provider != null && users != null && users.ContainsKey(provider) ? users[provider] : null;
		}

		private static bool Flag(string key) {
			JsonData d = Get(key);
			return d != null && d.IsBoolean && (bool)d;
		}

		// An address may be a string or, for the DEV list, a JSON object kept as its text.
		private static string Text(JsonData d) {
			return d == null ? null : d.IsString ? (string)d : d.ToJson();
		}

		private static JsonData Get(string key) {
			JsonData world = API.World.Data;
			if (world == null || !world.ContainsKey("platform")) {
				return null;
			}
			JsonData platform = world["platform"];
			return platform.ContainsKey(key) ? platform[key] : null;
		}
	}
}
