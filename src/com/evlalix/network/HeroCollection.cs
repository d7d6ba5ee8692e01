/*
 * Holds the hero list that Net merges into. GetHeroes returns the live list, and GetHero returns
 * the first hero with the id, or null.
 */
using System.Collections.Generic;

namespace com.evlalix.network {
	public class HeroCollection {
		readonly List<MsgHero> heroes = new List<MsgHero>();

		public List<MsgHero> GetHeroes() {
			return heroes;
		}

		public MsgHero GetHero(string id) {
			return heroes.Find(h => h.Id == id);
		}
	}
}
