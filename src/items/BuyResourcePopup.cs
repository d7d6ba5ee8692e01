/*
 * Lists the items that match a popup seed of condition type and task. Open packs both into a Tuple
 * that GetContents unpacks, then SetContents runs Refresh, which filters the player's items by
 * effect and fills the grid with one cell each.
 */
using System;
using System.Collections.Generic;
using mulova.ngui;
using com.evlalix.network;

// items that refill a resource, or with a task the tickets that shorten it
public class BuyResourcePopup : PopupBase {
	public const string TIME_REDUCE = "TIME_REDUCE";
	public UIGridLayout grid;

	NavigatorCondiType type;
	TaskTimer task;

	public static void Open(NavigatorCondiType type, TaskTimer task, Action<BuyResourcePopup> callback = null) {
		PopupManager.Open<BuyResourcePopup>(Tuple.Create(type, task), callback);
	}

	public void Refresh() {
		// With a task the filter is TIME_REDUCE; otherwise it is the enum name, so MORALE matches
		// items whose Type_effect is "MORALE".
		string effect = task != null ? TIME_REDUCE : type.ToString();
		List<BuyResourceCellData> list = new List<BuyResourceCellData>();
		foreach (MsgItem item in Net.Instance.GetItems()) {
			if (item.Type_effect == effect) {
				list.Add(new BuyResourceCellData(item, task));
			}
		}
		grid.SetModel(this, list);
	}

	protected override void GetContents(object seed, Action callback) {
		// This cast must match the Tuple type built in Open.
		var s = (Tuple<NavigatorCondiType, TaskTimer>)seed;
		type = s.Item1;
		task = s.Item2;
		callback();
	}

	protected override void SetContents() {
		Refresh();
	}

	protected override void PostClose() {
		task = null;
	}
}
