/// <summary>
/// Carries a legion member, the invite profile kind and a platform friend. The popup takes its
/// title from the friend's name and its text from the member.
/// </summary>
public class FriendInfoPopupData {
	public MsgLegionMember member;
	public FriendInfoPopup.INVITE_PROFILE invite;
	public DPL.Friend dpFriend;

	public FriendInfoPopupData(MsgLegionMember member, FriendInfoPopup.INVITE_PROFILE invite, DPL.Friend dpFriend) {
		this.member = member;
		this.invite = invite;
		this.dpFriend = dpFriend;
	}
}

public class FriendInfoPopup : TextPopup {
	public enum INVITE_PROFILE { GUILD, FRIEND }

	public static void Open(FriendInfoPopupData d) {
		var friendName = d.dpFriend != null ? d.dpFriend.name : null;
		// A member named Rex at level 12 gives "Rex Lv.12"; with no member there is no text.
		var info = d.member != null ? string.Format("{0} Lv.{1}", d.member.Name, d.member.Villains_level) : null;
		Show<FriendInfoPopup>(friendName, info, null, null);
	}
}
