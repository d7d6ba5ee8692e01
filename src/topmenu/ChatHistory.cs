// "chat_refresh" payload: the time box's end (LocalTime), -1 when none
public class ChatHistory {
	public int timeBoxLeft;

	public ChatHistory(int timeBoxLeft) {
		this.timeBoxLeft = timeBoxLeft;
	}
}
