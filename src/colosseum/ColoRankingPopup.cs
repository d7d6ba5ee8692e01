/*
 * Fetches the colosseum ranking with its title bar info and keeps the answer in res. When the
 * contents are set, it hands that answer to the reward plan tab.
 */
using System;
using com.evlalix.network;

public class ColoRankingPopup : PopupBase {
	public ColoRwdPlanTab tab;
	public MsgColosseumRankingResponse res;

	public static void Open(Action<ColoRankingPopup> callback = null) {
		PopupManager.Open<ColoRankingPopup>(null, callback);
	}

	protected override void GetContents(object seed, Action callback) {
		top_info = new TopMenuInfo(Message.Get("5564"), null, "tooltip_colorank", "colosseum");
		Net.Instance.GetColosseumRanking(delegate(MsgColosseumRankingResponse r) {
			res = r;
			callback.Call();
		});
	}

	protected override void SetContents() {
		tab.Open(this, res);
	}
}
