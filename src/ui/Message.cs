/*
 * Looks up display text for a message key in a fixed English table and, when arguments are given,
 * fills the text's numbered placeholders.
 */
using System;
using System.Collections.Generic;

// An unknown key is shown as it is.
public static class Message {
	/// <summary>
	/// Keys are case-sensitive strings, some numeric ids and some names. Each {n} placeholder needs
	/// at least n + 1 arguments.
	/// </summary>
	static readonly Dictionary<string, string> table = new Dictionary<string, string> {
		{ "1164", "th" },
		{ "1313", "Use this item?" },
		{ "1650", "Owned" },
		{ "2164", "Rank" },
		{ "2965", "Server {0}" },
		{ "3162", "Peace time" },
		{ "3163", "Pillage bonus" },
		{ "4949", "The time was reduced." },
		{ "4968", "Medals to promote" },
		{ "4970", "Win bonus gold" },
		{ "4971", "Also needs" },
		{ "4985", "{0} League" },
		{ "5471", "Colosseum Party" },
		{ "5481", "{0} wins in a row" },
		{ "5495", "{0} wins in a row! Reward earned." },
		{ "5497", "Defeat" },
		{ "5499", "{0} wins" },
		{ "5501", "Only {1} of {0} heroes are selected. Enter anyway?" },
		{ "5518", "Daily reward" },
		{ "5564", "Colosseum Ranking" },
		{ "5565", "My rank: {0}" },
		{ "6170", "Play as a guest? Guest data is lost when the game is removed." },
		{ "8057", "{0} wins in a row!" },
		{ "CAUTION", "Caution" },
		{ "SUCCESS", "Success" },
		{ "PRESENT_SEND", "Sent to your presents." },
		{ "SLOT_MACHINE_REWARD", "You got a reward!" },
		{ "Reward", "Quest complete" },
		{ "RewardGain", "Reward" },
		{ "BRONZE", "Bronze" },
		{ "SILVER", "Silver" },
		{ "GOLD", "Gold" },
		{ "DIAMOND", "Diamond" },
		{ "JOKER", "Joker" },
		{ "colo_boast", "You passed {0}'s best of {1} wins with {2} wins!" },
		{ "help", "No help for this yet." },
		{ "colosseum", "Pick a party, choose a door and win in a row to earn rewards." },
		{ "status", "Your lord's level, fame and resources." },
		{ "arena_battle", "Arena battles are not open yet." },
		{ "arena_lord_rank", "The arena ranking is not open yet." },
		{ "tooltip_colosel", "Choose up to 7 heroes for the colosseum." },
		{ "tooltip_colorank", "Rewards are given by rank when the season ends." },
		{ "tooltip_quest", "Complete quests to claim rewards." },
		{ "regular_tab", "Quests" },
		{ "resource_tab", "Resources" },
		{ "morale_tab", "AP & Morale" },
	};

	public static string Get(string key, params object[] args) {
		// A null key gives an empty string, because TryGetValue would throw on it.
		if (key == null) {
			return string.Empty;
		}
		string text;
		if (!table.TryGetValue(key, out text)) {
			text = key;
		}
		// Without arguments the text is returned unformatted, so literal braces in it need no
		// escaping.
		if (args == null || args.Length == 0) {
			return text;
		}
		try {
			// Placeholders pick arguments by index: Get("5501", 7, 3) gives "Only 3 of 7 heroes
			// are selected. Enter anyway?".
			return string.Format(text, args);
		} catch (FormatException) {
			return text;
		}
	}
}
