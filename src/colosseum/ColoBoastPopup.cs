/// <summary>
/// Bundles a friend's and the player's social records and platform profiles, from which the popup
/// builds its boast text.
/// </summary>
public class ColoBoastData {
	public MsgSocialFriend mine;
	public MsgSocialFriend friendRecord;
	public DPL.Friend me;
	public DPL.Friend dpFriend;

	public ColoBoastData(MsgSocialFriend mine, MsgSocialFriend friendRecord, DPL.Friend me, DPL.Friend dpFriend) {
		this.mine = mine;
		this.friendRecord = friendRecord;
		this.me = me;
		this.dpFriend = dpFriend;
	}
}

public class ColoBoastPopup : TextPopup {
	public static void Open(ColoBoastData d) {
		// Falls back to the record's lord id when there is no platform profile; friendRecord is
		// read without a check, so it must be set.
		var friendName = d.dpFriend != null ? d.dpFriend.name : d.friendRecord.Lord_id;
		// A missing own record counts as a best of 0 wins.
		var myBest = d.mine != null ? d.mine.Colosseum_win_count_best : 0;
		var myName = d.me != null ? d.me.name : null;
		Show<ColoBoastPopup>(myName, Message.Get("colo_boast", friendName, d.friendRecord.Colosseum_win_count_best, myBest), null, null);
	}
}
