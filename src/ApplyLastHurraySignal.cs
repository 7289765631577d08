using strange.extensions.signal.impl;

/// <summary>
/// The goals are met with moves left: the last hurray is to play them out.
/// </summary>
public class ApplyLastHurraySignal : Signal
{
}
