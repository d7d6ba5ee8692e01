using System;

// played on the sfx channel unless it was turned off
public class AudioTable
{
	public void Play(string key) {
		AudioEvent ev;
		if (AudioBridge.Last.TryGetValue("sfx", out ev) && ev == AudioEvent.TURN_OFF_BGM) {
			return;
		}
		AudioBridge.Play(AudioEvent.PLAY_SFX, "sfx");
		Console.WriteLine("[Audio] sound " + key);
	}
}
