using com.elroria.cyleNor;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.impl;

/// <summary>
/// Handles one server response: reads the payload into MessageObject, runs HandleResponse, then reports the
/// response with ServerResponseSignal, so the request it answers leaves the queue.
/// </summary>
public abstract class AGameServerMessageCommand<T> : Command where T : class, IProtoBuf, new()
{
    [Inject]
    public byte[] Payload { get; set; }

    [Inject]
    public int CommandId { get; set; }

    [Inject]
    public ISessionModel SessionModel { get; set; }

    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    [Inject]
    public ServerResponseSignal ServerResponseSignal { get; set; }

    private bool _errorReported;

    public T MessageObject { get; private set; }

    public override void Execute()
    {
        MessageObject = ProtoUtil.GetProtoObject<T>(Payload);
        CyleNor.Log(GetType().Name + " handles the response to command " + CommandId, LogMessageType.NETWORK);
        HandleResponse();
        ServerResponseSignal.Dispatch((ServerResponseEnum)CommandId, !_errorReported);
    }

    public abstract void HandleResponse();

    /// <summary>
    /// The server's clock, in seconds.
    /// </summary>
    protected void SetServerTime(uint serverTime)
    {
        SessionModel.ServerTime = serverTime;
        ConnectionModel.ServerTimeMs = serverTime * 1000L;
    }

    protected void OnInvalidSessionId()
    {
        _errorReported = true;
        CyleNor.LogWarning(GetType().Name + ": the server does not know the session", LogMessageType.NETWORK);
    }

    protected void OnGeneralError()
    {
        _errorReported = true;
        CyleNor.LogWarning(GetType().Name + ": the server reported an error", LogMessageType.NETWORK);
    }
}
