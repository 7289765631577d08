/*
 * Marks a text element as either a font character or an inline sprite.
 */
using UnityEngine;

namespace TMPro
{
	public enum TMP_CharacterType
	{
		Character,
		Sprite
	}
}
