/*
 * Slide menu that shows its content on open and hides it on close.
 */
using UnityEngine;

public class SlideMenu : MonoBehaviour {
	public GameObject content;

	public void OnOpenMenu() {
		content.SetActiveEx(true);
	}

	public void OnCloseMenu() {
		content.SetActiveEx(false);
	}
}
