/*
 * Fail response for pushing game state, which logs an error and takes no other action.
 */
using strange.extensions.command.impl;
using com.elroria.cyleNor;

public class PushGameStateFailHandlerCommand : IFailResponse
{
    public PushGameStateFailHandlerCommand()
    {
    }

	public void OnFail(string failReason = "")
    {
        CyleNor.LogError("Go online to cheat the unlocked level", LogMessageType.NETWORK);
    }
}
