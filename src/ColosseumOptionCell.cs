/*
 * Renders one colosseum option: the reward only when its type is non-empty, and the battle count.
 * A click is reported to the containing ColoOptionPopup, and ScalingAnimation tweens the cell's
 * scale and height.
 */
using UnityEngine;

public class ColosseumOptionCell : mulova.ngui.UIGridCell {
	const float SCALING_TIME = 0.25f;
	
	public UILabel rwdName;
	public mulova.ngui.TexLoader rwdIcon;
	public UILabel battleCount;
	public UIButton button;
	public GameObject rwdObj;
	public UISprite doorSprite;

	Transform trans;

	string optionId;
	public string OptionId {
		get {
			return optionId;
		}
	}

	protected override void InitCell(object val) {
		var option = val as MsgColosseumOption;
		// Each init places the button at y 600.
		button.transform.localPosition = new Vector3(0, 600);
		
		if(option.Reward.Type_reward.IsNotEmpty()) {
			rwdIcon.SetRewardIcon(option.Reward);
			rwdName.SetText(option.Name);
			rwdObj.SetActiveEx(true);
		}else {
			rwdObj.SetActiveEx(false);
			rwdIcon.Clear();
			rwdName.SetText(string.Empty);
		}

		battleCount.SetText(string.Format("X {0}", option.Battle_count));
		optionId = option.Id;

		// Undoes any scale that ScalingAnimation left on this transform.
		transform.localScale = Vector3.one;

		button.SetCallback(OnSelectedCell, false);
	}

	void OnSelectedCell() {
		GetContainer<ColoOptionPopup>().OnOptionSelect(this);
	}

	internal void ScalingAnimation (float scale)
	{
		// The transform is cached on first use.
		if(trans == null) {
			trans = transform;
		}
		
		trans.TweenScale().SetEndValue(new Vector3(scale, scale)).SetDuration(SCALING_TIME).Play();
		// Shifts y by half the height gained: a door height of 200 at scale 1.2 gives (240 - 200)
		// / 2 = 20, with x kept.
		var endPos = (doorSprite.height * scale - doorSprite.height)/2;
		trans.TweenPosition(true).SetEndValue(new Vector3(trans.localPosition.x, endPos)).SetDuration(SCALING_TIME).Play();
	}
}
