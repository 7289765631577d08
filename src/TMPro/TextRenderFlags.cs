/*
 * Render modes for text; Render is the zero default.
 */
using UnityEngine;

namespace TMPro
{
	public enum TextRenderFlags
	{
		Render,
		DontRender,
		GetPreferredSizes
	}
}
