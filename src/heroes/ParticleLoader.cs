using UnityEngine;

namespace com.evlalix.effect {
	// A particle effect on the UI; the art is not in this slice, so it plays its (blank) animation and counts the plays.
	public class ParticleLoader : MonoBehaviour {
		public Animation anim;
		public int playCount;

		public void PlayUI() {
			gameObject.SetActive(true);
			anim.Play();
			playCount++;
		}
	}
}
