// the fade is art only
public static class TransitionPopup {
	public static void ChangeScene(string name) {
		SceneLoader.Load(name);
	}
}
