using System.Collections.Generic;
using com.evlalix.network;
using config.ex;

// the slice starts no tutorial
public class TutorialManager {
	public static TutorialManager Inst {
		get { return Singleton<TutorialManager>.Instance; }
	}

	readonly HashSet<string> unlocked = new HashSet<string>();

	// saved when it starts, cleared after its first step
	public bool IsInitialTutorial() {
		return TestConf.TUTORIAL && GamePrefs.GetBool(PrefId.INITIAL_TUTORIAL, false);
	}

	public bool IsUnlocked(string name) {
		return unlocked.Contains(name) || Net.Instance.IsUnlocked(name);
	}

	public void Unlock(string name) {
		if (unlocked.Add(name)) {
			EventComponent.SendEvent("unlock", name);
		}
	}
}
