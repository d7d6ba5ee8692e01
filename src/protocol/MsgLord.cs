using System.Collections.Generic;

public class MsgLord {
	public string Id { get; set; }
	public string Name { get; set; }
	public int Level { get; set; }
	public int Villains_level { get; set; }
	public int Villains_fame { get; set; }
	public int Gold { get; set; }
	public int Food { get; set; }
	public int Rune { get; set; }
	public int Morale { get; set; }
	public int Ap { get; set; }
	public string Head_hero_id { get; set; }
	public int Head_hero_changed { get; set; }
	public string Legion_id { get; set; }
	public List<string> Boosters { get; set; }
	public MsgAlert Alert { get; set; }
	public long Peace_time { get; set; }
	public long Next_ranking_starts_in { get; set; }

	public void ToLocalTime() {
		Peace_time = LocalTime.ToLocal(Peace_time);
		Next_ranking_starts_in = LocalTime.ToLocal(Next_ranking_starts_in);
	}
}

public class MsgAlert {
	public List<string> Fevers { get; set; }
	public List<string> Broken_buildings { get; set; }
}

public class MsgLordSimple {
	public string Id { get; set; }
	public int Ap { get; set; }
	public long Peace_time { get; set; }

	public void ToLocalTime() {
		Peace_time = LocalTime.ToLocal(Peace_time);
	}
}

public class MsgLegionMember {
	public string Lord_id { get; set; }
	public string Name { get; set; }
	public int Villains_level { get; set; }
}

public class MsgBuilding {
	public string Type_building { get; set; }
}
