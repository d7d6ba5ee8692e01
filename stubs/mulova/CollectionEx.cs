// Stand-in for the in-house helpers (mulova): null-safe collection helpers.
using System;
using System.Collections;
using System.Collections.Generic;

public static class CollectionEx
{
	public static int GetCount(this IEnumerable e) {
		int n = 0;
		if (e != null) {
			foreach (object o in e) {
				n++;
			}
		}
		return n;
	}

	public static bool IsEmpty(this IEnumerable e) {
		return e.GetCount() == 0;
	}

	public static bool IsNotEmpty(this IEnumerable e) {
		return e.GetCount() > 0;
	}

	public static void ForEachEx<T>(this IEnumerable<T> e, Action<T> action) {
		if (e == null) {
			return;
		}
		foreach (T t in e) {
			action(t);
		}
	}

	public static T Get<T>(this IList<T> list, int i) {
		return list != null && i >= 0 && i < list.Count ? list[i] : default(T);
	}

	public static V Get<K, V>(this IDictionary<K, V> dict, K key) {
		V v;
		return dict != null && key != null && dict.TryGetValue(key, out v) ? v : default(V);
	}

	public static T GetFirst<T>(this IEnumerable<T> e) {
		if (e != null) {
			foreach (T t in e) {
				return t;
			}
		}
		return default(T);
	}

	public static List<T> Filter<T>(this List<T> list, Predicate<T> match) {
		return list == null ? new List<T>() : list.FindAll(match);
	}

	public static void RemoveAll<T>(this HashSet<T> set, IEnumerable<T> items) {
		set.ExceptWith(items);
	}
}
