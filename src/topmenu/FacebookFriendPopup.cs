using System;
using System.Collections.Generic;
using com.evlalix.network;

public class FacebookFriendPopup : PlainPopup {
	public static void Open() {
		PopupManager.Open<FacebookFriendPopup>();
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
