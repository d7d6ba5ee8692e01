// Stand-in for the in-house UI framework (mulova.ngui): a grid cell that takes its data first, then draws.
namespace mulova.ngui
{
	public abstract class UILazyGridCell : UIGridCell
	{
		protected override void InitCell(object val) {
			InitData(val);
			InitCell();
		}

		protected abstract void InitData(object val);
		protected abstract void InitCell();
	}
}
