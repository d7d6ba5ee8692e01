/*
 * Manages a fixed array of skeleton slots. GetEmptyIndex gives the first free slot, or -1 when all
 * are in use, and Release empties every slot.
 */
using System;
using UnityEngine;

public class HeroPartyView : MonoBehaviour {
	public HeroSkeletonView[] slots;

	public int GetEmptyIndex() {
		return Array.FindIndex(slots, s => !s.InUse);
	}

	public void SetHero(string cardId, int index) {
		slots[index].Load(cardId);
	}

	public HeroSkeletonView GetSkelView(int index) {
		return slots[index];
	}

	public int GetSkelIndex(HeroSkeletonView skel) {
		return Array.IndexOf(slots, skel);
	}

	public void Release() {
		foreach (var s in slots) {
			s.Release();
		}
	}
}
