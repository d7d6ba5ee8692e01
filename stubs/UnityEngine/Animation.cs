// Stand-in for the Unity engine (UnityEngine): legacy animation; a blank one holds one empty clip (name "", length 0).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationClip playing;
		float playStart;
		public AnimationClip clip;

		public Animation() {
			AddClip(new AnimationClip(), "");
		}

		public AnimationState this[string name] {
			get {
				if (!states.TryGetValue(name, out AnimationState s)) {
					states[name] = s = new AnimationState { name = name };
				}
				return s;
			}
		}

		public bool isPlaying { get { return playing != null && Time.time - playStart < playing.length; } }

		public void AddClip(AnimationClip c, string name) {
			c.name = name;
			clips[name] = c;
			clip = clip ?? c;
		}

		public void Play() {
			if (clip != null) {
				Play(clip.name);
			}
		}

		public bool Play(string name) {
			if (!clips.TryGetValue(name, out AnimationClip c)) {
				return false;
			}
			playing = c;
			playStart = Time.time - this[name].time;
			return true;
		}

		public void Stop() {
			playing = null;
		}
	}
}
