/// <summary>
/// A grid cell showing one reward's icon and description text.
/// </summary>
public class RewardCell : mulova.ngui.UIGridCell {
	public mulova.ngui.TexLoader icon;
	public UILabel text;

	protected override void InitCell(object val) {
		var reward = (MsgReward)val;
		icon.SetRewardIcon(reward);
		text.SetText(reward.Desc);
	}
}
