using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter;

/// <summary>
/// A message of the message center.
/// </summary>
public class MessageVO
{
    public PuzzlerMessage Message { get; set; }
}
