using UnityEngine;

// The slide-out menu of the top menu: `open` says whether it is out; `content` shows while it is.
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
