// Stand-in for NGUI: real (unscaled) time, read from the engine's fixed clock.
using UnityEngine;

public class RealTime : MonoBehaviour
{
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
