using System.Collections.Generic;

namespace Spine {
/// <summary>
/// Implementations must accept a null events list, since the Apply doc allows it.
/// </summary>
public interface Timeline {
	/// <summary>Sets the value(s) for the specified time.</summary>
	/// <param name="events">May be null to not receive any events.</param>
	void Apply (Skeleton skeleton, float lastTime, float time, List<Event> events, float alpha);
}
}
