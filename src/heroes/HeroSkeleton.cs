using System;
using System.Collections;
using UnityEngine;

// No art in this slice: a load keeps the card id and ends on the next frame.
public class HeroSkeleton : MonoBehaviour {
	public string cardId;
	public int sortingOrder;
	bool loaded;
	int version;

	public bool IsLoaded() {
		return loaded;
	}

	// a superseded load still calls done but leaves nothing loaded
	public void Load(string cardId, Action done) {
		version++;
		loaded = false;
		this.cardId = cardId;
		if (gameObject.activeInHierarchy) {
			StartCoroutine(LoadNextFrame(version, done));
		} else {
			loaded = true;
			done.Call();
		}
	}

	IEnumerator LoadNextFrame(int v, Action done) {
		yield return null;
		if (v == version) {
			loaded = true;
		}
		done.Call();
	}

	public void Clear() {
		version++;
		loaded = false;
		cardId = null;
	}

	// Models lower on the screen draw in front.
	public void SetSortingOrder() {
		sortingOrder = -(int)Math.Round(transform.position.y * 100);
	}
}
