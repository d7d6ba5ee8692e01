/*
 * Renders a tab from the ranking response already held by the containing ColoRankingPopup, so
 * GetContents loads nothing. SetContents fills the reward-plan grid, the player's rank and a
 * countdown to the next ranking start.
 */
using com.evlalix.network;

public class ColoRwdPlanTab : UITab {
	public mulova.ngui.UIGridLayout rwdGrid;
	public UILabel ranking;
	public TimerBar timer;

	protected override void Init() {
		
	}
	
	protected override void PreOpen ()
	{
		
	}
	protected override void PostClose ()
	{
		
	}
	protected override void GetContents (object seed, System.Action callback)
	{
		callback.Call();
	}
	
	protected override void SetContents ()
	{
		// The container's res must already be set before this tab shows its contents.
		var res = GetContainer<ColoRankingPopup>().res;
		rwdGrid.SetModel(this, res.Reward_plans);
		ranking.SetText(Message.Get("5565", res.My_rank));
		timer.Init(new TimerData(Net.Instance.GetLord().Next_ranking_starts_in));
	}
}
