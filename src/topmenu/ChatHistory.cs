// What "chat_refresh" carries: the daily time box's end (a LocalTime value, -1 when there is none).
public class ChatHistory {
	public int timeBoxLeft;

	public ChatHistory(int timeBoxLeft) {
		this.timeBoxLeft = timeBoxLeft;
	}
}
