// Stand-in for DaikonForge Tween: moves or scales a transform to an end value over the frame clock.
using UnityEngine;

namespace DaikonForge.Tween
{
	public class TransformTween : MonoBehaviour
	{
		internal enum Kind { Scale, Position, LocalPosition }

		internal Kind kind;
		Vector3 start, end;
		float duration, elapsed;
		bool playing;

		public TransformTween SetEndValue(Vector3 value) {
			end = value;
			return this;
		}

		public TransformTween SetDuration(float seconds) {
			duration = seconds;
			return this;
		}

		public TransformTween Play() {
			start = Value;
			elapsed = 0;
			playing = true;
			if (duration <= 0) {
				Finish();
			}
			return this;
		}

		Vector3 Value {
			get { return kind == Kind.Scale ? transform.localScale : kind == Kind.Position ? transform.position : transform.localPosition; }
			set {
				if (kind == Kind.Scale) {
					transform.localScale = value;
				} else if (kind == Kind.Position) {
					transform.position = value;
				} else {
					transform.localPosition = value;
				}
			}
		}

		void Update() {
			if (!playing) {
				return;
			}
			elapsed += Time.deltaTime;
			if (elapsed + 1e-4f >= duration) {
				Finish();
				return;
			}
			float t = elapsed / duration;
			Value = new Vector3(start.x + (end.x - start.x) * t, start.y + (end.y - start.y) * t, start.z + (end.z - start.z) * t);
		}

		void Finish() {
			Value = end;
			playing = false;
			Destroy(this);
		}
	}
}
