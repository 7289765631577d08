/*
 * Sends one request over the socket as a BinaryServerCommand made of the command id and the
 * serialized protobuf bytes. If the socket is disconnected, it logs a warning instead.
 */
using System.Text;
using Core.Logging;
using strange.extensions.command.impl;
using Core.Net;
using SilentOrbit.ProtocolBuffers;
using com.elroria.cyleNor;

public class SendServerMessageCommand : Command
{
    ICoreLogger logger = CoreLoggerFactory.GetLogger("Puzzler.Connection.Outgoing");
    #region Methods

    /// <summary>
    /// The injected int and IProtoBuf match the two parameter types of SendServerMessageSignal.
    /// </summary>
    [Inject]
    public int commandTypeInt { get; set; }

    [Inject]
    public IProtoBuf ObjectProperty { get; set; }

    [Inject]
    public ISocketService SocketService { get; set; }

    public override void Execute()
    {
        // A message skipped here is not retried by this command. Its RequestMessageModel entry
        // stays queued until a response arrives or it times out.
        if (SocketService.IsConnected)
        {
            var sb = new StringBuilder("Sending Request " + commandTypeInt);
            sb.AppendLine(ObjectProperty.ToString());
            logger.Debug(sb);
            
            CyleNor.Log("SendServerMessageCommand::Sending message " , LogMessageType.NETWORK);
            SocketService.Send(new BinaryServerCommand(commandTypeInt, ObjectProperty.ToBytes()));
        }
        else
        {
            CyleNor.LogWarning(" message not sent, socket is not connected: : " + commandTypeInt, LogMessageType.NETWORK);
        }
    }
    #endregion Methods
}
