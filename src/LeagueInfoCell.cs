/*
 * Fills one grid row from a MsgLeague: icon, name, promotion medal count, an optional rank
 * requirement, and a description of peace time, pillage bonus and gold win bonus.
 */
using UnityEngine;
using mulova.ngui;
using config.ex;

public class LeagueInfoCell : UIGridCell {
	public TexLoader leagueIcon;
	public UILabel leagueName;
	public UILabel leagueLimit;
	public UILabel leagueLimitAdd;
	public UILabel leagueDesc;

	private MsgLeague league;

	protected override void InitCell(object val)
	{
		// val must be a MsgLeague; any other object becomes null here.
		league = val as MsgLeague;

		leagueIcon.SetLeagueIcon(league.Type_league);

		leagueLimit.SetText("{0} : {1}", Message.Get("4968"), league.Promote_medal.ToString());

		// ABS_VALUE shows a rank number, PER_VALUE shows a percentage, and an unset or other type
		// clears the label.
		if(league.__isset.type_league_rank && league.Type_league_rank == "ABS_VALUE")
		{
			leagueLimitAdd.SetText(", {0} : {1} {2}{3}", Message.Get("4971"), Message.Get("2164"), league.Need_rank, Message.Get("1164"));
		}
		else if(league.__isset.type_league_rank && league.Type_league_rank == "PER_VALUE")
		{
			leagueLimitAdd.SetText(", {0} : {1} {2}%", Message.Get("4971"), Message.Get("2164"), league.Need_rank);
		}
		else
		{
			leagueLimitAdd.SetText(string.Empty);
		}

		string desc = string.Empty;

		desc += string.Format("{0} : {1}%     ", Message.Get("3162"), league.Peace_time.ToString());

		desc += string.Format("{0} : {1}%     ", Message.Get("3163"), league.Pillage_bonus_pct.ToString());
		league.Win_bonus.ForEachEx(reward =>
		                           {

			if(reward.Type_reward == "GOLD")
			{
				leagueName.SetNumber(reward.Value);

				desc += string.Format("{0} : {1}", Message.Get("4970"), leagueName.text);
			}
		});

		leagueDesc.SetText(desc);

		leagueName.SetText(league.Name);
	}
}
