/*
 * Load stores the battle in a static field and switches scenes. Init then takes the battle and
 * clears the field, so each stored battle is handled only once.
 */
using UnityEngine;
using com.evlalix.network;

// Stands in for the battle renderer: a colosseum battle ends at once.
public class BattleScene : SceneBase {
	public static MsgColosseum preColosseum;
	static BattleReportData data;
	static string returnScene = "city";

	public static void Load(BattleReportData battle, string returnTo, string fallback) {
		data = battle;
		// explore is not in this slice
		returnScene = fallback ?? returnTo;
		SceneLoader.Load(SceneName.battle.ToString());
	}

	protected override void Init(ButtonHandler buttonHandler) {
		var battle = data;
		data = null;
		if (battle != null && battle.type == BattleType.Colosseum) {
			// Once the server marks the battle done, preColosseum is cleared, and the callback
			// given to the result popup loads returnScene.
			Net.Instance.ColosseumBattleDone(battle.battleId, delegate(MsgColosseumBattledoneResponse res) {
				preColosseum = null;
				ColoResultPopup.Open(res, p => SceneLoader.Load(returnScene));
			});
		}
	}

	protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state) {
		// Releasing Escape leaves at any time, which is the only way out of a portal battle, since
		// Init does nothing with those.
		if (button == KeyCode.Escape && state == input.ex.ButtonState.Released) {
			SceneLoader.Load(returnScene);
		}
	}
}
