/*
 * Starts split-run loading in the model and requests test-case info for each active split-run
 * entry, after making sure the initialization-finished signal has a handler.
 */
using strange.extensions.command.impl;

public class RequestSplitrunDataCommand : Command
{
    [Inject]
    public SplitrunModel SplitrunModel { get; set; }
    [Inject]
    public SplitrunInitializationFinishedSignal SplitrunInitializationFinishedSignal { get; set; }
    [Inject]
    public PlayerTestCaseInfoRequestSignal PlayerTestCaseInfoRequestSignal { get; set; }

    public override void Execute()
    {
        var signalBinding = commandBinder.GetBinding<SplitrunInitializationFinishedSignal>();
        // Checked first so repeated executions don't add a second binding; Once() drops the
        // binding after its first dispatch.
        if (signalBinding == null)
            commandBinder.Bind<SplitrunInitializationFinishedSignal>()
                .To<SplitrunInitializationFinishedCommand>()
                .Once();

        SplitrunModel.StartSplitrunLoading();

        foreach (string item in SplitrunModel.GetActiveSplitrun())
            PlayerTestCaseInfoRequestSignal.Dispatch(item);
    }
}
