/*
 * A slot that shows a card id and is active while in use; Release clears the label and hides the
 * slot.
 */
using UnityEngine;

public class HeroSkeletonView : MonoBehaviour {
	public UILabel label;

	public bool InUse { get; private set; }

	public void Load(string cardId) {
		InUse = true;
		label.text = cardId;
		gameObject.SetActive(true);
	}

	public void Release() {
		InUse = false;
		label.SetText(string.Empty);
		gameObject.SetActive(false);
	}
}
