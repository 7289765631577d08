/*
 * Resettable model mapping integer keys to protobuf game command messages.
 */
using System.Net.Sockets;
using System.Collections.Generic;

public interface IServerMessageModel : IModel
{
	Dictionary<int, SilentOrbit.ProtocolBuffers.IProtoBuf> GameCommandMessageList { get; set; }
}
