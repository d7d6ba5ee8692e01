/*
 * Quits through Unity's Application.Quit, which the editor ignores.
 */
using UnityEngine;

public static class SystemMenu {
	public static void QuitGame() {
		Application.Quit();
	}
}
