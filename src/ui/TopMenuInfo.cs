// help_data: a MsgBuilding or a message key
public class TopMenuInfo {
	public string title;
	public string sub;
	public string tooltip_name;
	public object help_data;

	public TopMenuInfo(string title, string sub, string tooltip_name, object help_data) {
		this.title = title;
		this.sub = sub;
		this.tooltip_name = tooltip_name;
		this.help_data = help_data;
	}
}
