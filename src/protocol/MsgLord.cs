/*
 * Lord state as sent by the server plus lighter forms: MsgLordSimple carries only AP and peace
 * time, while legion member and building hold a few identifiers.
 */
using System.Collections.Generic;

public class MsgLord {
	public string Id;
	public string Name;
	public int Level;
	public int Villains_level;
	public int Villains_fame;
	public int Gold;
	public int Food;
	public int Rune;
	public int Morale;
	public int Ap;
	public string Head_hero_id;
	public int Head_hero_changed;
	public string Legion_id;
	public List<string> Boosters;
	public MsgAlert Alert;
	public long Peace_time;
	public long Next_ranking_starts_in;

	public void ToLocalTime() {
		// Each call converts the stored values again, so call it once per received lord.
		Peace_time = LocalTime.ToLocal(Peace_time);
		Next_ranking_starts_in = LocalTime.ToLocal(Next_ranking_starts_in);
	}
}

public class MsgAlert {
	public List<string> Fevers;
	public List<string> Broken_buildings;
}

public class MsgLordSimple {
	public int Ap;
	public long Peace_time;

	public void ToLocalTime() {
		Peace_time = LocalTime.ToLocal(Peace_time);
	}
}

public class MsgLegionMember {
	public string Lord_id;
	public string Name;
	public int Villains_level;
}

public class MsgBuilding {
	public string Type_building;
}
