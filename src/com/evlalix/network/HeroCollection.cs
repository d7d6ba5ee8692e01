using System.Collections.Generic;

namespace com.evlalix.network {
	/// The lord's heroes as last answered by the server.
	public class HeroCollection {
		List<MsgHero> heroes = new List<MsgHero>();

		public List<MsgHero> GetHeroes() {
			return heroes;
		}

		public MsgHero GetHero(string id) {
			return id == null ? null : heroes.Find(h => h.Id == id);
		}

		internal void Set(List<MsgHero> list) {
			heroes = list ?? new List<MsgHero>();
		}

		// replaces the heroes with the same id, adds new ones
		internal void Merge(List<MsgHero> list) {
			if (list == null) {
				return;
			}
			foreach (MsgHero h in list) {
				int i = heroes.FindIndex(o => o.Id == h.Id);
				if (i >= 0) {
					heroes[i] = h;
				} else {
					heroes.Add(h);
				}
			}
		}
	}
}
