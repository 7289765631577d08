/*
 * Records a split-run test in the model, runs the command the model maps to its scenario, if any,
 * then marks that scenario loaded.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using System;

public class StartSplitrunTestCommand : Command
{
    [Inject]
    public SplitrunTestVO SplitrunTestVo { get; set; }
    [Inject]
    public SplitrunModel SplitrunModel { get; set; }
    [Inject]
    public IInjectionBinder InjectionBinder { get; set; }

    public override void Execute()
    {
        SplitrunModel.AddSplitrunTest(SplitrunTestVo);

        var commandType = SplitrunModel.GetScenarioCommand(SplitrunTestVo.Scenario);

        if (commandType != null)
            DirectCommandExecute(commandType);

        SplitrunModel.SplitrunTestLoaded(SplitrunTestVo.Scenario);
	}

    private void DirectCommandExecute(Type commandType)
    {
        // Binding the type briefly lets the injector build the command and fill its injected
        // properties; the binding is removed straight after.
        InjectionBinder.Bind<ICommand>().To(commandType);
        var command = InjectionBinder.GetInstance<ICommand>();
        InjectionBinder.Unbind<ICommand>();

        command.data = SplitrunTestVo;

        command.Execute();
    }
}
