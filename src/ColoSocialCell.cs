/*
 * Provides a lazy grid cell for one friend's colosseum entry. InitData keeps the server entry and
 * the social profile from ColoSocialData, and InitCell later loads the profile picture, sets the
 * labels and marks the player's own row. Tapping fetches that lord's info and opens
 * FriendInfoPopup with the first result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using asset.ex;
using com.evlalix.network;

public class ColoSocialCell : mulova.ngui.UILazyGridCell {
	public UILabel winCount;
	public UILabel myWinCount;
	public mulova.ngui.TexLoader socialThumb;
	public mulova.scene.ObjSwitch mineSwitch;
	public UIButton button;

	MsgSocialFriend socialFriend;
	DPL.Friend dpFriend;
	
	protected override void InitData(object val) {
		var socialData = val as ColoSocialData;
		socialFriend = socialData.socialFriend;
		dpFriend = socialData.dpFriend;
	}
	protected override void InitCell() {
		WebCache.Cache.GetTexture(dpFriend.picture, delegate (Texture t ) {
			// A null texture falls back to the default thumbnail, and a loaded one is set to point
			// filtering before use.
			if (t == null) {
				socialThumb.SetDefaultThumb();
			} else {
				t.filterMode = FilterMode.Point;
				socialThumb.Target.mainTexture = t;
			}
			
		}, 20000);
		button.SetCallback(OnCellSelected, false);
		// Both labels show the friend's best win count.
		winCount.SetMessage("5499", socialFriend.Colosseum_win_count_best);
		myWinCount.SetMessage("5499", socialFriend.Colosseum_win_count_best);
		// The "mine" state is on only when this entry's lord id equals the current lord's id.
		mineSwitch.Set(socialFriend.Lord_id == Net.Instance.GetLord().Id);
	}

	void OnCellSelected () {
		var friendLordIds = new List<String>();
		friendLordIds.Add( socialFriend.Lord_id);
		Net.Instance.GetLordInfo(friendLordIds, delegate (List<MsgLegionMember> res) {
			FriendInfoPopup.Open(new FriendInfoPopupData(res.GetFirst(), FriendInfoPopup.INVITE_PROFILE.GUILD, dpFriend));
		});
	}
}
