/*
 * Clears all blocker owners first, then loads the named scene.
 */
using UnityEngine;

public static class SceneLoader {
	public static void Load(string name) {
		NetSyncBlocker.Clear();
		Application.LoadLevel(name);
	}
}
