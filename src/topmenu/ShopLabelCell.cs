/*
 * Grid cell that shows the Label of the MsgShopLabel it is given.
 */
using mulova.ngui;

public class ShopLabelCell : UIGridCell {
	public UILabel label;

	protected override void InitCell(object val) {
		label.text = ((MsgShopLabel)val).Label;
	}
}
