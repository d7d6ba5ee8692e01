// One point of morale that entering needs.
public class NeedMoraleCell : mulova.ngui.UIGridCell {
	public UISprite icon;

	protected override void InitCell(object val) {
		icon.SetActiveEx(true);
	}
}
