// Stand-in for the in-house helpers (mulova): null-safe object and delegate helpers.
using System;

public static class ObjectEx
{
	public static bool EqualsEx(this object a, object b) {
		return Equals(a, b);
	}

	public static string ToText(this object o) {
		return o == null ? null : o.ToString();
	}

	public static void Call(this Action a) {
		if (a != null) {
			a();
		}
	}

	public static void Call<T>(this Action<T> a, T arg) {
		if (a != null) {
			a(arg);
		}
	}
}
