/*
 * Grid cell for a left-side icon: InitCell labels it with the kind name, plus the package name
 * when one is attached, and a tap opens the popup for booster, peace or elixir.
 */
using com.evlalix.info;
using mulova.ngui;

public class LeftIconGridCell : UIGridCell {
	public UILabel label;
	public UIButton button;
	private LeftIconGridCellData data;

	protected override void InitCell(object val) {
		data = (LeftIconGridCellData)val;
		label.text = data.package != null ? data.GetKindName() + " " + data.package.Name : data.GetKindName();
		button.SetCallback(OnTap);
	}

	private void OnTap() {
		// Kinds with no case, such as a package, do nothing on tap.
		switch (data.kind) {
		case LeftIconGridCellData.BOOSTER:
			BoosterFeverPopup.Open();
			break;
		case LeftIconGridCellData.PEACE:
			AccountPopup.Open(AccountPopupTab.morale_tab);
			break;
		case LeftIconGridCellData.ELIXIR:
			DevWallPopup.Open(BuildingId.WALL);
			break;
		}
	}
}
