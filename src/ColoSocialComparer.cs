/*
 * Orders social entries by best win count, highest first; left 3 against right 5 returns 2.
 */
using System.Collections;

public class ColoSocialComparer : IComparer {
	public int Compare(object a, object b)
	{
		var l = a as ColoSocialData;
		var r = b as ColoSocialData;
		return r.socialFriend.Colosseum_win_count_best - l.socialFriend.Colosseum_win_count_best;
	}
}
