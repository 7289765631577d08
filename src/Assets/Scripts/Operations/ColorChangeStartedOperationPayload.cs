/*
 * Payload describing a color change: its name, its origin and target board points, a float
 * duration and the color it changes to. ToString appends these fields to the base type's text for
 * logging.
 */
namespace Assets.Scripts.Operations
{
	internal class ColorChangeStartedOperationPayload : IOperationPayload
    {
	    public const string NAME_PREFIX = "colorChange_";

        public string ColorChangeName;
        public Point OriginPosition;
        public Point TargetPosition;
        public float Duration;
        public PieceColorEnum TargetColor;
        
		public override string ToString ()
		{
			string str = base.ToString ();
			str += ": " + ColorChangeName + ", origin " + OriginPosition.ToString () + "target " + TargetPosition.ToString () + "duration " + Duration + "target color " + TargetColor;
			return str;
		}
	}    
}
