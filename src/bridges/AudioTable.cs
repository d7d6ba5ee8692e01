using System;
using System.Collections.Generic;

// Named sounds; played on the sfx channel, unless the sfx channel was turned off.
public class AudioTable
{
	public readonly List<string> Played = new List<string>();

	public void Play(string key) {
		AudioEvent ev;
		if (AudioBridge.Last.TryGetValue("sfx", out ev) && ev == AudioEvent.TURN_OFF_BGM) {
			return;
		}
		Played.Add(key);
		AudioBridge.Play(AudioEvent.PLAY_SFX, "sfx");
		Console.WriteLine("[Audio] sound " + key);
	}
}
