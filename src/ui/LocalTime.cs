/*
 * Reads a clock of seconds since app start and turns a duration into an end time on it, which
 * IsOver and TimerData compare against Now.
 */
using UnityEngine;

// whole seconds on the game clock
public static class LocalTime {
	public static long Now {
		get { return (long)Time.realtimeSinceStartup; }
	}

	public static long ToLocal(long secondsFromNow) {
		return Now + secondsFromNow;
	}

	public static bool IsOver(long localTime) {
		return Now >= localTime;
	}

	public static TimerData GetTaskTimer(MsgTask task) {
		return new TimerData(task.Time_left);
	}
}
