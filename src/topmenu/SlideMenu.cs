using UnityEngine;

public class SlideMenu : MonoBehaviour {
	public GameObject content;
	public bool open;

	public void OnOpenMenu() {
		SetOpen(true);
	}

	public void OnCloseMenu() {
		SetOpen(false);
	}

	private void SetOpen(bool open) {
		this.open = open;
		content.SetActiveEx(open);
	}
}
