/*
 * Serializable record that ties a sprite index to a character index and a vertex index.
 */
using System;
using UnityEngine;

namespace TMPro
{
	[Serializable]
	public struct TMP_SpriteInfo
	{
		public int spriteIndex;

		public int characterIndex;

		public int vertexIndex;
	}
}
