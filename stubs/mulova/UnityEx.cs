// Stand-in for the in-house helpers (mulova): null-safe engine object helpers.
using UnityEngine;

public static class UnityEx
{
	public static void SetActiveEx(this Component c, bool active) {
		if (c) {
			c.gameObject.SetActive(active);
		}
	}

	public static void SetActiveEx(this GameObject go, bool active) {
		if (go) {
			go.SetActive(active);
		}
	}

	public static void SetLocalPositionX(this Transform t, float x) {
		Vector3 p = t.localPosition;
		p.x = x;
		t.localPosition = p;
	}

	public static void PlayIgnoreScale(this Animation anim, string clip) {
		if (!anim.Play(clip)) {
			Debug.LogWarning("No animation clip " + clip);
		}
	}
}
