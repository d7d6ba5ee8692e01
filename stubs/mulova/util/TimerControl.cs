// Stand-in for the in-house UI framework (mulova.util): runs an action once after a delay on the frame clock.
using System;
using UnityEngine;

namespace mulova.util
{
	public class TimerControl : MonoBehaviour
	{
		Action action;
		float seconds;
		float elapsed;
		bool running;

		public static TimerControl CreateTimer(GameObject go, Action action, float seconds) {
			TimerControl t = go.AddComponent<TimerControl>();
			t.action = action;
			t.seconds = seconds;
			return t;
		}

		public void Begin() {
			elapsed = 0;
			running = true;
		}

		public void Stop() {
			running = false;
		}

		void Update() {
			if (!running) {
				return;
			}
			elapsed += Time.deltaTime;
			if (elapsed + 1e-4f >= seconds) {
				running = false;
				action.Call();
			}
		}
	}
}
