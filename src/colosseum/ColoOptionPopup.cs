/*
 * Fetches the colosseum in GetContents and shows its options in the grid in SetContents. On a pick
 * it sends the choice, closes, and loads the battle scene for the returned battle id and info.
 */
using System;
using com.evlalix.network;

public class ColoOptionPopup : PopupBase {
	public mulova.ngui.UIGridLayout grid;

	MsgColosseum colo;
	bool choosing;

	public static void Open(Action<ColoOptionPopup> callback = null) {
		PopupManager.Open<ColoOptionPopup>(null, callback);
	}

	protected override void PreOpen() {
		// choosing blocks further picks while a choice is in flight; it is cleared on every
		// opening.
		choosing = false;
	}

	protected override void GetContents(object seed, Action callback) {
		top_info = new TopMenuInfo(Message.Get("5471"), null, "tooltip_colosel", "colosseum");
		Net.Instance.GetColosseum(delegate(MsgColosseum res) {
			colo = res;
			callback.Call();
		});
	}

	protected override void SetContents() {
		grid.SetModel(this, colo.Options);
	}

	internal void OnOptionSelect(ColosseumOptionCell cell) {
		if (choosing) {
			return;
		}
		choosing = true;
		cell.ScalingAnimation(1.2f);
		Net.Instance.ChooseColosseumOption(cell.OptionId, delegate(MsgColosseumChooseResponse res) {
			Close();
			// This battle always returns to city, because BattleScene.Load prefers the non-null
			// fallback over explore.
			BattleScene.Load(new BattleReportData(BattleType.Colosseum){battleId = res.Battle_id, battleInfoRes = res.Battle_info}, "explore", "city");
		});
	}
}
