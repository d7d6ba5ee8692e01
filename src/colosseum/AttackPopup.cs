/*
 * Saves a deck in GamePrefs as comma-joined hero ids under "deck." plus the enum name, such as
 * "deck.E_DECK_COLOSSEUM". It rebuilds the deck by looking those ids up in the given heroes.
 */
using System.Collections.Generic;
using config.ex;

public static class AttackPopup {
	public enum DECK { E_DECK_COLOSSEUM, E_DECK_PORTAL }

	static string Key(DECK deck) {
		return "deck." + deck;
	}

	// null when none is saved or left
	public static List<MsgHero> GetDeckInfo(DECK deck, List<MsgHero> all) {
		var saved = GamePrefs.GetString(Key(deck), "");
		if (saved.IsEmpty() || all == null) {
			return null;
		}
		var list = new List<MsgHero>();
		foreach (var id in saved.Split(',')) {
			// Saved ids no longer among the heroes are dropped; a repeated id adds the same hero
			// twice.
			var hero = all.Find(h => h != null && h.Id == id);
			if (hero != null) {
				list.Add(hero);
			}
		}
		return list.Count > 0 ? list : null;
	}

	public static void SaveDeck(DECK deck, List<MsgHero> heroes) {
		GamePrefs.SetString(Key(deck), string.Join(",", heroes.ConvertAll(h => h.Id)));
	}
}
