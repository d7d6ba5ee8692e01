/*
 * Adds movement track, tween easing and speed to battle effect data.
 */
using UnityEngine;

public class MoveEffectData : BattleEffectData
{
	public TrackType trackType;
	public DaikonForge.Tween.EasingType easeType;
	public float speed;

	public MoveEffectData(){}

	/// <summary>
	/// Movement fields keep their defaults here.
	/// </summary>
	public MoveEffectData(string effect,string defaultBone):base(effect,defaultBone){}
}
