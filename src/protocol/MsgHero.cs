using System;

public class MsgHero {
	public string Id { get; set; }
	public string Name { get; set; }
	public string Card_id { get; set; }
	public int Level { get; set; }
	public int Atk { get; set; }
	public int Hp { get; set; }
	public int Hp_max { get; set; }
	// seconds until the HP is full again; a LocalTime value after ToLocalTime
	public long Hp_full_in { get; set; }
	public MsgUnitSimple Unit { get; set; }
	// LocalTime when Hp was read
	internal long hpAt;

	public void ToLocalTime() {
		hpAt = LocalTime.Now;
		Hp_full_in = LocalTime.ToLocal(Hp_full_in);
	}
}

public class MsgUnitSimple {
	// each unit type beats the next one in the cycle; other types beat none
	static readonly string[] CYCLE = { "SWORD", "AXE", "SPEAR" };

	public string Type_unit { get; set; }

	public bool IsEffective(MsgUnitSimple other) {
		if (other == null) {
			return false;
		}
		int a = Array.IndexOf(CYCLE, Type_unit);
		int b = Array.IndexOf(CYCLE, other.Type_unit);
		return a >= 0 && b >= 0 && (a + 1) % CYCLE.Length == b;
	}
}
