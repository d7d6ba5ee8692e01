/*
 * City scene: Init routes the colosseum button to a scene change and starts an IAM check for
 * "city" at most once an hour, and Escape on release opens the quit popup. CheckIAM throttles by
 * place through a static dictionary shared by every caller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using input.ex;

public class CityScene : SceneBase {
	const string COLOSSEUM_BUTTON = "colosseum_btn";
	static readonly Dictionary<string, float> iamChecks = new Dictionary<string, float>();

	protected override void Init(ButtonHandler buttonHandler) {
		buttonHandler.SetCallback(COLOSSEUM_BUTTON, () => TransitionPopup.ChangeScene(SceneName.colosseum.ToString()));
		StartCoroutine(CheckIAMScene(0, TIME.SEC_PER_HOUR, "city"));
	}

	protected override void OnButtonImpl(KeyCode button, ButtonState state) {
		if (button == KeyCode.Escape && state == ButtonState.Release) {
			QuitPopup.Open();
		}
	}

	// at most once every interval seconds per place
	public static IEnumerator CheckIAM(float delay, int interval, string place, object owner = null) {
		if (delay > 0) {
			yield return new WaitForSeconds(delay);
		}
		float now = Time.realtimeSinceStartup;
		float last;
		// A stored time later than now does not block; e.g. last 100 with interval 3600 skips at
		// 1000 and logs at 3800, which becomes the new last.
		if (iamChecks.TryGetValue(place, out last) && now >= last && now - last < interval) {
			yield break;
		}
		iamChecks[place] = now;
		Debug.Log(string.Format("[IAM] check '{0}'{1}", place, owner != null ? " for " + owner : ""));
	}

	public static IEnumerator CheckIAMScene(float delay, int interval, string place) {
		return CheckIAM(delay, interval, place);
	}
}
