/*
 * Extents a texture can be mapped across: character, line, paragraph or matched aspect.
 */
using UnityEngine;
namespace TMPro
{
	public enum TextureMappingOptions
	{
		Character,
		Line,
		Paragraph,
		MatchAspect
	}
}
