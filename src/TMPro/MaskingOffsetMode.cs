/*
 * Units for a masking offset, either a percentage or pixels.
 */
using UnityEngine;

namespace TMPro
{
	public enum MaskingOffsetMode
	{
		Percentage,
		Pixel
	}
}
