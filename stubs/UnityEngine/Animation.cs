// Stand-in for the Unity engine (UnityEngine): legacy animation; a blank one holds one empty clip (name "", length 0).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip = new AnimationClip();
		internal AnimationClip playing;

		public AnimationState this[string name] {
			get {
				if (!states.TryGetValue(name, out AnimationState s)) {
					states[name] = s = new AnimationState();
				}
				return s;
			}
		}

		public void Play() {
			Play(clip.name);
		}

		// only its own clip
		public bool Play(string name) {
			if (clip == null || clip.name != name) {
				return false;
			}
			playing = clip;
			return true;
		}

		public void Stop() {
			playing = null;
		}
	}
}
