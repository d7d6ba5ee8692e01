public class MsgItem {
	public string Type { get; set; }
	public string Name { get; set; }
	public string Desc { get; set; }
	// AP, MORALE or TIME_REDUCE
	public string Type_effect { get; set; }
	public int Count { get; set; }
}

public class MsgTask {
	public string Id { get; set; }
	public long Time_left { get; set; }

	public void ToLocalTime() {
		Time_left = LocalTime.ToLocal(Time_left);
	}
}

// Item is a field: LitJson takes a property named Item for an indexer and skips it
public class MsgItemUseResponse {
	public MsgItem Item;
	public MsgLord Lord { get; set; }
}

public class MsgItemUsetimereduceticketResponse {
	public MsgItem Item;
	public MsgTask Task { get; set; }
}
