/*
 * Ways to handle text that exceeds its area; Overflow is the zero default.
 */
using UnityEngine;

namespace TMPro
{
	public enum TextOverflowModes
	{
		Overflow,
		Ellipsis,
		Masking,
		Truncate,
		ScrollRect,
		Page
	}
}
