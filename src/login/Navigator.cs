using System.Collections.Generic;

// remembers what the game unlocks, for dialogues to lead there
public class Navigator {
	public static readonly Navigator Instance = new Navigator();
	public readonly List<string> unlocked = new List<string>();
	private bool registered;

	public void SetEvent() {
		if (!registered) {
			registered = true;
			EventComponent.RegisterListener("unlock", OnUnlock);
		}
	}

	private void OnUnlock(object name) {
		unlocked.Add(name.ToText());
	}
}
