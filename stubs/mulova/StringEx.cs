// Stand-in for the in-house helpers (mulova): null-safe string checks.
public static class StringEx
{
	public static bool IsEmpty(this string s) {
		return string.IsNullOrEmpty(s);
	}

	public static bool IsNotEmpty(this string s) {
		return !string.IsNullOrEmpty(s);
	}
}
