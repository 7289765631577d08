/*
 * Registry and queue contract for outgoing server requests: Register<TS, TC> stores a
 * RequestMessageConditionsVO, which is then looked up by signal type, and built protobuf messages
 * are queued with their command and callback ids.
 */
using System;
using Com.Elroria.Echaplatformserver.Protobuf.Common;

/// <summary>
/// Model class for holding serverside Command and Message references.
/// </summary>
public interface IRequestMessageModel 
{
    void Register<TS, TC>(RequestMessageConditionsVO requestMessageConditionsVo);

    RequestMessageConditionsVO GetCommandBySignalType(Type signal);

    void SendQueue();

    void RecreateMessages();

    IServerRequestMessage BuildServerRequestMessageCommand(RequestMessageConditionsVO requestMessageVo, object[] data);

    void QueueMessage(RequestMessageConditionsVO requestMessageVo, int commandId, SilentOrbit.ProtocolBuffers.IProtoBuf createdMessage, int callbackId, object[] data);
}
