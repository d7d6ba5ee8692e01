/// <summary>
/// Pairs a shop item with the task it would shorten; task is null when the item refills a resource.
/// </summary>
public class BuyResourceCellData {
	public MsgItem item;
	public TaskTimer task;

	public BuyResourceCellData(MsgItem item, TaskTimer task = null) {
		this.item = item;
		this.task = task;
	}
}
