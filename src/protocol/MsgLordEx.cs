using System;

public static class MsgLordEx {
	// villains level vl spans 100 * vl fame from 50 * vl * (vl - 1); full at the lord level
	public static int GetRelativeFame(int fame, int villainsLevel, int level) {
		int step = 100 * villainsLevel;
		return villainsLevel >= level ? step : Math.Max(0, Math.Min(step, fame - 50 * villainsLevel * (villainsLevel - 1)));
	}

	public static int GetRelativeFameMax(this MsgLord lord) {
		return 100 * lord.Villains_level;
	}

	public static TimerData GetPeaceTimer(this MsgLord lord) {
		return new TimerData(lord.Peace_time);
	}
}
