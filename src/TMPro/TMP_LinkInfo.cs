/*
 * Serializable record of a link's hash code and the range of character indices it spans.
 */
using System;
using UnityEngine;

namespace TMPro
{
	[Serializable]
	public struct TMP_LinkInfo
	{
		public int hashCode;

		public int firstCharacterIndex;

		public int lastCharacterIndex;

		public int characterCount;
	}
}
