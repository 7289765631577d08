/*
 * Combinable startup flags: AUTOMATIC is 0, meaning no flag is set, and both manual flags together
 * give 3.
 */
using System;

namespace strange.extensions.context.api
{
	[Flags]
	public enum ContextStartupFlags
	{
		AUTOMATIC = 0,
		MANUAL_MAPPING = 1,
		MANUAL_LAUNCH = 2
	}
}
