/*
 * Holds an end time on LocalTime's clock. The time left is clamped at zero, so IsOver is true at
 * the end and after it.
 */
using System;

public class TimerData {
	public readonly long endTime;

	public TimerData(long localEndTime) {
		endTime = localEndTime;
	}

	public bool IsOver() {
		return GetTimeLeftTick() <= 0;
	}

	public long GetTimeLeftTick() {
		return Math.Max(0, endTime - LocalTime.Now);
	}
}
