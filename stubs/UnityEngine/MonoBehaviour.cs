// Stand-in for the Unity engine (UnityEngine): a script component; its lifecycle methods are found by name.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) {
			return Player.StartRoutine(this, routine);
		}
	}
}
