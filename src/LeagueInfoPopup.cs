/*
 * Popup listing the leagues of one tier, with left and right buttons stepping through the fixed
 * tier order in Leagues. Open passes the tier name as seed, and GetContents stores it and reads
 * the league list from network settings. SetContents filters that list by tier, fills the grid,
 * title and icon, and sets current. CheckBtn hides the arrow at either end of the order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using mulova.ngui;
using config.ex;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class LeagueInfoPopup : PopupBase {
	public UIButton btnLeft;
	public UIButton btnRight;

	public UILabel leagueTitle;
	public TexLoader leagueIcon;

	public UIGridLayout grid;

	private List<MsgLeague> leagues;

	string selectedLeague;

	/// <summary>
	/// Order of this array defines left and right navigation.
	/// </summary>
	string[] Leagues = {"BRONZE","SILVER","GOLD","DIAMOND","JOKER"};

	int current = 0;

	protected override void Init (UIWindow window)
	{
		btnLeft.SetCallback(OnLeft);
		btnRight.SetCallback(OnRight);
	}

	#region implemented abstract members of PopupBase

	protected override void PreOpen ()
	{
		return;
	}

	protected override void PreClose ()
	{
		return;
	}

	protected override void PostOpen ()
	{
	}

	protected override void SetContentsLazy ()
	{
		return;
	}

	protected override void GetContents (object seed, Action callback)
	{
		selectedLeague = seed as string;

		leagues = Net.Instance.GetSetting().Leagues;

		callback();
	}

	protected override void SetContents ()
	{
		List<MsgLeague> data = new List<MsgLeague>();

		leagues.ForEachEx(league => 
		                  {
			if(league.Type_league == selectedLeague)
			{
				data.Add(league);
			}
		});

		grid.SetModel(this, data);

		// Title and icon change only when a league matches the tier; otherwise the previous ones
		// stay.
		if(data.IsNotEmpty() && data[0] != null)
		{
			leagueTitle.SetText(Message.Get("4985", Message.Get(data[0].Type_league)));
			leagueIcon.SetLeagueIcon(data[0].Type_league);
		}

		// A tier not in Leagues gives -1, so CheckBtn shows both buttons, OnLeft does nothing and
		// OnRight moves to index 0.
		current = System.Array.FindIndex(Leagues, val => val == selectedLeague);

		CheckBtn();
	}

	protected override void PostClose ()
	{
		return;
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
		return;
	}

	#endregion

	public static void Open(string selected, Action<LeagueInfoPopup> callback = null)
	{
		PopupManager.Open<LeagueInfoPopup>(selected, callback);
	}

	void OnLeft()
	{
		if(current - 1 >= 0)
		{
			selectedLeague = Leagues[--current];
			// The opposite button is shown here; SetContents then runs CheckBtn, which sets the
			// final state of both.
			btnRight.SetActiveEx(true);

			SetContents();
		}
	}

	void OnRight()
	{
		if(current + 1 < Leagues.GetCount())
		{
			selectedLeague = Leagues[++current];
			btnLeft.SetActiveEx(true);

			SetContents();
		}
	}

	void CheckBtn()
	{
		if(current == 0)
		{
			btnLeft.SetActiveEx(false);
			btnRight.SetActiveEx(true);
		}
		else if(current == Leagues.GetCount() - 1)
		{
			btnRight.SetActiveEx(false);
			btnLeft.SetActiveEx(true);
		}
		else
		{
			btnLeft.SetActiveEx(true);
			btnRight.SetActiveEx(true);
		}
	}
}
