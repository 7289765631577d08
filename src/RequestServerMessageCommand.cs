/*
 * Command bound by RequestMessageModel.Register to each request signal. It looks up the signal's
 * conditions, builds and executes the request message object, and queues the result for sending
 * and timeout tracking.
 */
using strange.extensions.command.impl;

public class RequestServerMessageCommand : Command
{
    #region Methods

    [Inject]
    public IRequestMessageModel RequestMessageModel { get; set; }

    public override void Execute()
    {
        // SignalType selects the conditions stored by Register. The raw signal values are passed
        // both to the build step and to QueueMessage, which keeps them for later rebuilds.
        var requestMessageConditionsVo = RequestMessageModel.GetCommandBySignalType(SignalType);
        var createdMessage = RequestMessageModel.BuildServerRequestMessageCommand(requestMessageConditionsVo, (object[])data);
        createdMessage.Execute();
        RequestMessageModel.QueueMessage(requestMessageConditionsVo, createdMessage.MessageCommandId,
            createdMessage.CreatedMessage, createdMessage.CallbackId, (object[])data);
    }

    #endregion Methods
}
