using strange.extensions.signal.impl;

/// <summary>
/// The board is built and its creature focused: the creature selection may open.
/// </summary>
public class BoardSetupCompletedSignal : Signal
{
}
