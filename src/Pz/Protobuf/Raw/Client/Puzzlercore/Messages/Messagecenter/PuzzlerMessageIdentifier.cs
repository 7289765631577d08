namespace Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter
{
    /// <summary>
    /// Names one message of the player's message center, for accepting it. Its callers use no field of it.
    /// </summary>
    public class PuzzlerMessageIdentifier
    {
    }
}
