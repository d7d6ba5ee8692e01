/// <summary>
/// Shows one reward-plan row: a rank label chosen from the plan's bounds, then the plan's rewards
/// in a nested grid.
/// </summary>
public class ColoRwdPlanCell : mulova.ngui.UIGridCell {
	public mulova.scene.ObjSwitch rankSwitch;
	public mulova.ngui.UIGridLayout rwdGrid;
	public UILabel rankRange;
	public UILabel rankOne;
	
	protected override void InitCell(object val) {
		var plan = val as MsgRewardPlan;
		// Rank_min 4 and Rank_max 10 gives "4 ~ 10"; the percent branch runs only when min equals
		// max, so both are 0, and Rank_top 5 gives "~5%".
		if(plan.Rank_min != plan.Rank_max) {
			rankRange.SetText("{0} ~ {1}", plan.Rank_min, plan.Rank_max);
			rankSwitch.Set(false);
		}else if(plan.Rank_max == 0 && plan.Rank_top != 0) {
			rankRange.SetText("~{0}%", plan.Rank_top);
			rankSwitch.Set(false);
		}else {
			rankOne.SetText("{0}", plan.Rank_min);
			rankSwitch.Set(true);
		}

		rwdGrid.SetModel(this, plan.Rewards);
	}
}
