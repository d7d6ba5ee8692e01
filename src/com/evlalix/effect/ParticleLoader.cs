using UnityEngine;

namespace com.evlalix.effect {
	// no art: plays its blank animation and counts the plays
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
