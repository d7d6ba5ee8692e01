using mulova.ngui;

// Cell of TopMenu.grid_label: one shop event label.
public class ShopLabelCell : UIGridCell {
	public UILabel label;

	protected override void InitCell(object val) {
		label.text = ((MsgShopLabel)val).Label;
	}
}
