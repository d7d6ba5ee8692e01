// Stand-in for NGUI: a progress bar whose value stays within 0..1.
using System;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float val;

	public float value { get { return val; } set { val = Math.Clamp(value, 0f, 1f); } }
}
