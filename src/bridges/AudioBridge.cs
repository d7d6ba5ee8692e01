using System;
using System.Collections.Generic;

// There is no sound device: the last event of each channel is kept and printed.
public static class AudioBridge
{
	public static readonly Dictionary<string, AudioEvent> Last = new Dictionary<string, AudioEvent>();

	public static void Play(AudioEvent ev, string channel) {
		Last[channel] = ev;
		Console.WriteLine("[Audio] " + channel + ": " + ev);
	}
}
