/// <summary>
/// Pairs a friend's server social record with the matching platform profile.
/// </summary>
public class ColoSocialData {
	public MsgSocialFriend socialFriend;
	public DPL.Friend dpFriend;

	public ColoSocialData(MsgSocialFriend socialFriend, DPL.Friend dpFriend) {
		this.socialFriend = socialFriend;
		this.dpFriend = dpFriend;
	}
}
