/*
 * Defines serializable records for a flat node list: each node stores a type name, a parent index
 * and named string fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace React
{
	[Serializable]
	public class SerializedArgument
	{
		public string name;
		public string value;
	}

	[Serializable]
	public class SerializedNode
	{
		public int parentIndex;
		public string typeName;
		public List<SerializedArgument> fields = new List<SerializedArgument>();
	}
}
