// Stand-in for DaikonForge Tween: the easing curves a tween can use.
namespace DaikonForge.Tween
{
	public enum EasingType { Linear }
}
