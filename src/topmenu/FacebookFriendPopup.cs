using System;
using System.Collections.Generic;
using com.evlalix.network;

// The platform friends, one id a line.
public class FacebookFriendPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<FacebookFriendPopup>();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	protected override TopMenuInfo Info() {
		return new TopMenuInfo(Message.Get("Friend"), null, null, null);
	}

	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetDPFriends(delegate(List<DPL.Friend> list) {
			List<string> ids = new List<string>();
			list.ForEachEx(f => ids.Add(f.id));
			base.GetContents(ids, callback);
		});
	}
}
