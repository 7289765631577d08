/*
 * Tracks outgoing server requests from creation until a response or timeout. Register ties a
 * request signal to RequestServerMessageCommand, which builds the message through
 * BuildServerRequestMessageCommand and passes it to QueueMessage. Offline requests go to the
 * cache. Other requests join _commandList and may take a lock, and they are sent at once only when
 * fully connected. Entries leave the list when OnServerResponse sees their command id, or when
 * MessageTimoutHandler counts their Ttl down to zero and runs the configured fail response.
 */
using System.Collections.Generic;
using System;
using Core.Net;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using com.elroria.cyleNor;
using Com.ElroRia.CasualUI;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using System.Diagnostics;
using SilentOrbit.ProtocolBuffers;

public class RequestMessageModel : IRequestMessageModel
{
    [Inject]
    public ICommandBinder CommandBinder { get; set; }

    [Inject]
    public ISocketService SocketService { get; set; }

    [Inject]
    public IInjectionBinder InjectionBinder { get; set; }

    [Inject]
    public ServerResponseSignal ServerResponseSignal { get; set; }

    [Inject]
    public LockSystemModel LockSystemModel { get; set; }

    [Inject]
    public LocksUpdatedSignal LocksUpdatedSignal { get; set; }

    [Inject]
    public ConnectToServerSignal ConnectToServerSignal { get; set; }

    [Inject]
    public IConnectionModel ConnectionModel { get; set; }

    [Inject]
    public ICacheService CacheService { get; set; }

    [Inject]
    public OfflineBatchRequestSignal OfflineBatchRequestSignal { get; set; }

    [Inject]
    public SendServerMessageSignal SendServerMessageSignal { get; set; }

    [Inject]
    public ISessionModel SessionModel { get; set; }

    [Inject]
    public TrackGamePlayEventSignal TrackGamePlayEventSignal { get; set; }
    
    /// <summary>
    /// Conditions stored per request signal type. Register fills this map and
    /// GetCommandBySignalType reads it.
    /// </summary>
    private Dictionary<Type, RequestMessageConditionsVO> requestMessages { get; set; }

    [PostConstruct]
    public void Init()
    {
        // Init creates the dictionary and list that every later method uses. The response listener
        // and the tick listener are what remove entries from the list.
        ServerResponseSignal.AddListener(OnServerResponse);
        requestMessages = new Dictionary<Type, RequestMessageConditionsVO>();
        _commandList = new List<QueueServerMessageVo>();
        GameTickManager.Instance.GameTickSecondsSignal.AddListener(MessageTimoutHandler);
    }

    /// <summary>
    /// Runs once per seconds tick. Each entry with a positive Ttl loses one, so a Timeout of 3
    /// expires on the third tick after queuing. An entry whose Ttl starts at zero or below is never
    /// counted down and waits for a response.
    /// </summary>
    void MessageTimoutHandler()
    {
        for (int i = 0; i < _commandList.Count; i ++)
        {
            if (_commandList[i].Ttl > 0) 
            {
                _commandList[i].Ttl -= 1;
                if (_commandList[i].Ttl <= 0) 
                {
                    // As in OnServerResponse, an expiring locking request clears every lock, not
                    // only its own.
                    if (_commandList[i].RequestMessageVo.LockBehaviourType == ERequestMessageLockType.ReleaseOnResponse)
                    {
                        LockSystemModel.ResetAllLocks();
                        LocksUpdatedSignal.Dispatch();
                    }

                    if(_commandList[i].RequestMessageVo.ResponseCommand != null)
                    {
                        // The fail handler is resolved through a temporary IFailResponse binding
                        // so its injected members are filled. The binding is removed afterwards so
                        // the next expiry can bind a different type.
                        InjectionBinder.Bind<IFailResponse>().To(_commandList[i].RequestMessageVo.ResponseCommand);
                        IFailResponse command = InjectionBinder.GetInstance<IFailResponse>();
                        command.OnFail();
                        InjectionBinder.Unbind<IFailResponse>();
                    }
                    _commandList.Remove(_commandList[i]);
                    // This steps back one because Remove shifts later entries down a slot; without
                    // it the next entry would be skipped on this tick.
                    i--;
                }
            }
        }
    }


    /// <summary>
    /// TS is the request signal and TC is the type later bound as IServerRequestMessage.
    /// Dictionary.Add throws if the same signal type is registered twice.
    /// </summary>
    public void Register<TS, TC>(RequestMessageConditionsVO requestMessageConditionsVo)
    {
        CommandBinder.Bind<TS>().To<RequestServerMessageCommand>();
        var commandType = typeof(TC);
        var signalType = typeof(TS);
        requestMessages.Add(signalType, requestMessageConditionsVo.WithCommandType(commandType));
    }

    private List<QueueServerMessageVo> _commandList;

    /// <summary>
    /// Offline requests are cached as bytes and never enter _commandList, so they get no Ttl, no
    /// lock and no fail response.
    /// </summary>
    public void QueueMessage(RequestMessageConditionsVO requestMessageVo, int commandId, IProtoBuf createdMessage,
        int callbackId, object[] data)
    {
        if (requestMessageVo.Offline)
        {
            CacheService.CacheServerMessage(commandId, createdMessage.ToBytes());
            if (ConnectionModel.FullyConnected)
            {
                // The whole cache is read and dispatched, not only the message just stored.
                OfflineBatchRequestSignal.Dispatch(CacheService.ReadCacheMessage());
            }
        }
        else
        {
            // Without a session id, the entry is flagged so that ExecuteCommand rebuilds the
            // message from SignalData before sending it.
            bool toRecreate = string.IsNullOrEmpty(SessionModel.SessionId);
            var queueServerMessageVo = new QueueServerMessageVo()
            {
                CommandId = commandId,
                CallbackId = callbackId,
                Message = createdMessage,
                RequestMessageVo = requestMessageVo,
                Ttl = requestMessageVo.Timeout,
                ToRecreate = toRecreate,
                SignalData = data
            };

            _commandList.Add(queueServerMessageVo);

            // The lock uses the same timeout as the entry's Ttl. It is cleared by ResetAllLocks on
            // a response or on expiry.
            if (requestMessageVo.LockBehaviourType == ERequestMessageLockType.ReleaseOnResponse)
            {
                LockSystemModel.Add(commandId, new LockConditionVO(requestMessageVo.Timeout, requestMessageVo.LockBehaviourType ));
                LocksUpdatedSignal.Dispatch();
            }

            // When the socket is disconnected, or connected but not yet fully connected, nothing
            // is sent here and the entry waits in the list for SendQueue.
            if (!SocketService.IsConnected)
            {
                ConnectToServerSignal.Dispatch(ConnectionModel.Host, ConnectionModel.Port);
            }
            else if (ConnectionModel.FullyConnected)
            {
                ExecuteCommand(queueServerMessageVo);
            }
        }
    }

    /// <summary>
    /// The response enum's numeric value is compared with CommandId, so both must use the same
    /// numbering. A matching entry is removed whether or not the response was a success.
    /// </summary>
    private void OnServerResponse(ServerResponseEnum serverResponseEnum, bool isSuccess)
    {
        for (int i = 0; i < _commandList.Count; i ++)
        {
            if ((int)serverResponseEnum == _commandList[i].CommandId)
            {
                if(_commandList[i].RequestMessageVo.LockBehaviourType == ERequestMessageLockType.ReleaseOnResponse) 
                {
                    LockSystemModel.ResetAllLocks();
                    LocksUpdatedSignal.Dispatch();
                }

                _commandList.Remove(_commandList[i]);
            }
        }
    }

    /// <summary>
    /// Returns null for a signal type that was never registered.
    /// </summary>
    public RequestMessageConditionsVO GetCommandBySignalType(Type signal)
    {
        if (requestMessages.ContainsKey(signal))
        {
            return requestMessages[signal];
        }
        return null;
    }

    /// <summary>
    /// Sends every queued entry without removing any, because entries leave only through a response
    /// or a timeout. Calling this twice sends each pending request twice.
    /// </summary>
    public void SendQueue()
    {
        for (int i = 0; i < _commandList.Count; i++)
        {
            ExecuteCommand(_commandList[i]);
        }
    }

    private void ExecuteCommand(QueueServerMessageVo command)
    {
        // The flag is cleared before rebuilding, so each RecreateMessages call causes only one
        // rebuild.
        if (command.ToRecreate)
        {
            command.ToRecreate = false;
            // The rebuild repeats the signal-to-message path with the stored SignalData and
            // replaces Message with the new result.
            var message = BuildServerRequestMessageCommand(command.RequestMessageVo, command.SignalData);
            message.Execute();
            command.Message = message.CreatedMessage;
        }
        if (command.Message != null )
        {
            SendServerMessageSignal.Dispatch(command.CommandId, command.Message);
        }
        else
        {
            // A null message is not sent. It is reported as a gameplay event with the stack trace
            // and command id, and the entry stays queued.
            TrackGamePlayEventSignal.Dispatch(new GameEventVo(EGameEvent.InvalidCommandMessage, Environment.StackTrace + " || " + command.CommandId));
        }
    }

    /// <summary>
    /// Marks every pending entry so that its next ExecuteCommand rebuilds the message from its
    /// signal data.
    /// </summary>
    public void RecreateMessages()
    {
        for (int i = 0; i < _commandList.Count; i++)
        {   
            _commandList[i].ToRecreate = true;
        }
    }

    /// <summary>
    /// Creates an instance of the conditions' CommandType and injects the signal values into it,
    /// matched by their runtime types. The caller must still call Execute and then read
    /// CreatedMessage. For example, data {5, "a"} binds int to 5 and string to "a", while data {5,
    /// 7} throws COMMAND_VALUE_CONFLICT on the second int.
    /// </summary>
    public IServerRequestMessage BuildServerRequestMessageCommand(RequestMessageConditionsVO requestMessageVo, object[] data)
    {

        // ToInject(false) holds back injection until the value bindings below exist. Injection is
        // done explicitly further down.
        InjectionBinder.Bind<IServerRequestMessage>().To(requestMessageVo.CommandType).ToInject(false);
        IServerRequestMessage result = InjectionBinder.GetInstance<IServerRequestMessage>();

        List<System.Type> types = new List<System.Type>();
        if (data != null)
        {
            foreach (var d in data)
            {
                types.Add(d.GetType());
            }


            HashSet<System.Type> used = new HashSet<System.Type>();

            var vals = new List<object>(data);

            foreach (var t in types)
            {
                if (used.Contains(t) == false)
                {
                    bool found = false;
                    foreach (var v in vals)
                    {
                        //null values can never be injected
                        if (v == null)
                        {
                            throw new SignalException("SignalCommandBinder attempted to bind a null value from a signal to Command: " + result.GetType() + " to type: " + t, SignalExceptionType.COMMAND_NULL_INJECTION);
                        }

                        if (t.IsAssignableFrom(v.GetType()))
                        {
                            this.InjectionBinder.Bind(t).ToValue(v).ToInject(false);
                            used.Add(t);
                            // Removing the matched value stops it from satisfying a later type.
                            vals.Remove(v);
                            found = true;
                            break;
                        }
                    }

                    if (found == false)
                    {
                        throw new SignalException("Could not find an unused injectable value to inject in to Command: " + result.GetType() + " for Type: " + t, SignalExceptionType.COMMAND_VALUE_NOT_FOUND);
                    }
                }
                else
                {
                    throw new SignalException("SignalCommandBinder: You have attempted to map more than one value of type: " + t + " in Command: " + result.GetType() + ". Only the first value of a type will be injected. You may want to place your values in a VO, instead.", SignalExceptionType.COMMAND_VALUE_CONFLICT);
                }
            }
        }

        result.data = null;
        // Injection runs only at this point, while the temporary type-to-value bindings are in
        // place.
        this.InjectionBinder.injector.Inject(result);

        // Each temporary binding is removed so later builds and other injections do not receive
        // these values.
        foreach (var t in types)
        {
            InjectionBinder.Unbind(t);
        }

        InjectionBinder.Unbind<IServerRequestMessage>();
        return result;
    }
}
