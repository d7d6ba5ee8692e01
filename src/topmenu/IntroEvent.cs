/// <summary>
/// Two intro events, marking its start and its end.
/// </summary>
public enum IntroEvent {
	start,
	end,
}
