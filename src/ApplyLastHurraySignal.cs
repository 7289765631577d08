using strange.extensions.signal.impl;

/// <summary>
/// Starts the last hurray: the level's goals are met with moves left.
/// </summary>
public class ApplyLastHurraySignal : Signal
{
}
