/*
 * Serializable vertex holding position, two UV sets, color, normal and tangent.
 */
using System;
using UnityEngine;

namespace TMPro
{
	[Serializable]
	public struct TMP_Vertex
	{
		public Vector3 position;

		public Vector2 uv;

		public Vector2 uv2;

		public Color32 color;

		public Vector3 normal;

		public Vector4 tangent;
	}
}
