/// <summary>
/// Names two audio events: turning background music off and playing a sound effect.
/// </summary>
public enum AudioEvent
{
	TURN_OFF_BGM,
	PLAY_SFX,
}
