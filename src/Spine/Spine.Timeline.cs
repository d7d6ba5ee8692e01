/*
 * Interface for applying to a skeleton with a previous time, a current time, an event list and an
 * alpha value.
 */
using UnityEngine;

namespace Spine
{
	public interface Timeline {
		void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
	}
}
