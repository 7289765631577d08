using com.elroria.cyleNor;
using strange.extensions.command.impl;

/// <summary>
/// Reports that the split-run tests are loaded.
/// </summary>
public class SplitrunInitializationFinishedCommand : Command
{
    public override void Execute()
    {
        CyleNor.Log("Split-run initialisation finished", LogMessageType.SPLIT_RUN);
    }
}
