using System;

public class MsgHero {
	public string Id;
	public string Name;
	public string Card_id;
	public int Level;
	public int Atk;
	public int Hp;
	public int Hp_max;
	// HP is full then; hpAt: when Hp was read
	public long Hp_full_in;
	public MsgUnitSimple Unit;
	internal long hpAt;

	public void ToLocalTime() {
		hpAt = LocalTime.Now;
		Hp_full_in = LocalTime.ToLocal(Hp_full_in);
	}
}

public class MsgUnitSimple {
	// each unit type beats the next one in the cycle
	static readonly string[] CYCLE = { "SWORD", "AXE", "SPEAR" };

	public string Type_unit;

	public bool IsEffective(MsgUnitSimple other) {
		int ownIndex = Array.IndexOf(CYCLE, Type_unit);
		return ownIndex >= 0 && other != null && Array.IndexOf(CYCLE, other.Type_unit) == (ownIndex + 1) % CYCLE.Length;
	}
}
