public enum AudioEvent
{
	PLAY_BGM,
	TURN_OFF_BGM,
	TURN_ON_BGM,
	PLAY_SFX,
}
