/// <summary>
/// Contains the message for a ServerCommand.
/// </summary>
public interface IServerRequestMessage : strange.extensions.command.api.ICommand
{
    /// <summary>
    /// The command id that is written into the outgoing message header.
    /// </summary>
    int MessageCommandId { get; }

    int CallbackId { get; }

    SilentOrbit.ProtocolBuffers.IProtoBuf CreatedMessage { get; }
}
