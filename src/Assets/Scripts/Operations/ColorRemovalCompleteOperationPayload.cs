/*
 * Payload naming the color removal that has finished; ToString appends that name to the base text.
 */
namespace Assets.Scripts.Operations
{
	internal class ColorRemovalCompleteOperationPayload : IOperationPayload
    {
        public string ColorRemovalName;

        public override string ToString ()
		{
			string str = base.ToString ();
			str += ": " + ColorRemovalName;
			return str;
		}		
	}    
}
