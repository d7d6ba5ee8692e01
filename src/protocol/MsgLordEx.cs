using System;

public static class MsgLordEx {
	// fame at which villains level vl begins: 0, 100, 300, 600 ...
	static int FameAt(int vl) {
		return 50 * vl * (vl - 1);
	}

	/// Fame gained inside the current villains level. The villains level cannot pass the lord level,
	/// so at that cap the bar is full.
	public static int GetRelativeFame(int fame, int villainsLevel, int level) {
		int step = FameAt(villainsLevel + 1) - FameAt(villainsLevel);
		if (villainsLevel >= level) {
			return step;
		}
		return Math.Max(0, Math.Min(step, fame - FameAt(villainsLevel)));
	}

	public static int GetRelativeFameMax(this MsgLord lord) {
		return FameAt(lord.Villains_level + 1) - FameAt(lord.Villains_level);
	}

	public static TimerData GetPeaceTimer(this MsgLord lord) {
		return new TimerData(lord.Peace_time);
	}
}
