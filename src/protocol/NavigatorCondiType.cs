/// <summary>
/// Resource conditions; BuyResourcePopup matches their names, AP or MORALE, against item
/// Type_effect.
/// </summary>
public enum NavigatorCondiType {
	AP,
	MORALE,
}
