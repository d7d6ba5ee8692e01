/// <summary>
/// Seconds in a minute and an hour, used for splitting durations.
/// </summary>
public static class TIME {
	public const int SEC_PER_MIN = 60;
	public const int SEC_PER_HOUR = 3600;
}
