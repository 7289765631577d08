/// <summary>
/// A class that implements IResetComponent and registers to strange.extensions.common's ISignalMapper with ("ResetGameSignal", ResetComponentCommand),
/// will be cleared upon Exiting the level. WARNING: Also works globally, resets even the model.
/// </summary>
public interface IResetComponent
{
    /// <summary>
    /// Called on level exit to return state to its defaults.
    /// </summary>
    void OnReset();
}
