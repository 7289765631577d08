/*
 * Payload for the start of a color removal: its name, origin and target points, a float duration
 * and a target color.
 */
namespace Assets.Scripts.Operations
{
	internal class ColorRemovalStartedOperationPayload : IOperationPayload
    {
	    public const string NAME_PREFIX = "colorRemoval_";

        public string ColorRemovalName;
        public Point OriginPosition;
        public Point TargetPosition;
        public float Duration;
        public PieceColorEnum TargetColor;
    }
}
