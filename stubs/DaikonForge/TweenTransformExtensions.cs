// Stand-in for DaikonForge Tween: the Transform extensions that start a tween.
using DaikonForge.Tween;
using UnityEngine;

public static class TweenTransformExtensions
{
	public static TransformTween TweenScale(this Transform t) {
		return Make(t, TransformTween.Kind.Scale);
	}

	public static TransformTween TweenPosition(this Transform t, bool local = false) {
		return Make(t, local ? TransformTween.Kind.LocalPosition : TransformTween.Kind.Position);
	}

	static TransformTween Make(Transform t, TransformTween.Kind kind) {
		TransformTween tween = t.gameObject.AddComponent<TransformTween>();
		tween.kind = kind;
		return tween;
	}
}
