/*
 * Masking modes: off, hard-edged or soft-edged, with MaskOff as the zero default.
 */
using UnityEngine;

namespace TMPro
{
	public enum MaskingTypes
	{
		MaskOff,
		MaskHard,
		MaskSoft
	}
}
