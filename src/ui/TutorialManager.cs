using com.evlalix.network;
using config.ex;

// the slice starts no tutorial
public class TutorialManager {
	public static TutorialManager Inst {
		get { return Singleton<TutorialManager>.Instance; }
	}

	// saved when it starts, cleared after its first step
	public bool IsInitialTutorial() {
		return TestConf.TUTORIAL && GamePrefs.GetBool(PrefId.INITIAL_TUTORIAL, false);
	}

	// what the server has unlocked
	public bool IsUnlocked(string name) {
		return Net.Instance.IsUnlocked(name);
	}
}
