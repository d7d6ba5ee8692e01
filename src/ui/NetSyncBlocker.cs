/*
 * Counts outstanding Show calls per owner and reports blocking while any owner has a count. A null
 * owner is counted under the class's own Type object, so all null callers share one count. Each
 * Show needs a matching Hide with the same owner, or else a Clear.
 */
using System.Collections.Generic;

// while any owner waits, the back key is ignored
public static class NetSyncBlocker {
	static readonly Dictionary<object, int> owners = new Dictionary<object, int>();

	public static void Show(object owner) {
		owner = owner ?? typeof(NetSyncBlocker);
		int n;
		owners.TryGetValue(owner, out n);
		owners[owner] = n + 1;
	}

	public static void ShowDP(object owner) {
		Show(owner);
	}

	public static void Hide(object owner) {
		owner = owner ?? typeof(NetSyncBlocker);
		int n;
		if (owners.TryGetValue(owner, out n)) {
			// A Hide for an unknown owner does nothing. The last Hide removes the entry instead of
			// storing zero, which lets IsBlocking be a plain Count check.
			if (n > 1) {
				owners[owner] = n - 1;
			} else {
				owners.Remove(owner);
			}
		}
	}

	public static bool IsBlocking() {
		return owners.Count > 0;
	}

	public static void Clear() {
		owners.Clear();
	}
}
