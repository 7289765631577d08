/*
 * Payload for an update to a running color removal: its name, its origin point and a list of
 * target points, with ToString for logs.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Operations
{
	internal class ColorRemovalUpdatedOperationPayload : IOperationPayload
    {
    	public string ColorRemovalName;
		public Point OriginPosition;
		public List<Point> TargetPositionList;
		
		public override string ToString ()
		{
			string str = base.ToString ();
			str += ": " + ColorRemovalName + ",origin " + OriginPosition + ", target " + TargetPositionList;
			return str;
		}
	}
}
