using Com.Elroria.Echaplatformserver.Protobuf.Common;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

/// <summary>
/// Builds one request for the request queue: Execute creates the message with a new request header, for the command
/// id MessageCommandId.
/// </summary>
public abstract class AServerRequestMessageCommand : Command, IServerRequestMessage
{
    [Inject]
    public RequestServerMessageModel RequestServerMessageModel { get; set; }

    public abstract int MessageCommandId { get; }

    public int CallbackId { get; private set; }

    public IProtoBuf CreatedMessage { get; private set; }

    public override void Execute()
    {
        RequestHeader header = RequestServerMessageModel.BuildRequestHeader();
        CallbackId = header.ClientCallbackId;
        CreatedMessage = CreateMessage(header);
    }

    protected abstract IProtoBuf CreateMessage(RequestHeader header);
}
