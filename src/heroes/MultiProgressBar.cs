/*
 * Drives up to three progress bars, clamping each value to 0..1 first; e.g. SetValue(1.5f, -0.2f,
 * 0.4f) shows 1, 0 and 0.4.
 */
using System;
using UnityEngine;

public class MultiProgressBar : MonoBehaviour {
	public UIProgressBar[] bars;
	float[] values = new float[3];

	public void SetValue(float a, float b, float c) {
		values[0] = Math.Clamp(a, 0f, 1f);
		values[1] = Math.Clamp(b, 0f, 1f);
		values[2] = Math.Clamp(c, 0f, 1f);
		for (int i = 0; i < values.Length && i < bars.Length; i++) {
			bars[i].value = values[i];
		}
	}

	/// <summary>
	/// i must be 0, 1 or 2; values are stored even where no bar exists for them.
	/// </summary>
	public float GetValue(int i) {
		return values[i];
	}
}
