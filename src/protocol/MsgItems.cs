/// <summary>
/// Item and task messages: MsgTask's Time_left goes through LocalTime.ToLocal, and the two use
/// responses return the changed item together with the lord or the task.
/// </summary>
public class MsgItem {
	public string Type;
	public string Name;
	public string Desc;
	// AP, MORALE or TIME_REDUCE
	public string Type_effect;
	public int Count;
}

public class MsgTask {
	public string Id;
	public long Time_left;

	public void ToLocalTime() {
		Time_left = LocalTime.ToLocal(Time_left);
	}
}

public class MsgItemUseResponse {
	public MsgItem Item;
	public MsgLord Lord;
}

public class MsgItemUsetimereduceticketResponse {
	public MsgItem Item;
	public MsgTask Task;
}
