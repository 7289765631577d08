/*
 * Serializable record of a page's character index range and its ascender, baseline and descender.
 */
using System;
using UnityEngine;
namespace TMPro
{
	[Serializable]
	public struct TMP_PageInfo
	{
		public int firstCharacterIndex;
		public int lastCharacterIndex;
		public float ascender;
		public float baseLine;
		public float descender;
	}
}
