using strange.extensions.signal.impl;

/// <summary>
/// The players' levels changed: their floaters are to move to them.
/// </summary>
public class UpdatePlayerEntitiesMovementSignal : Signal
{
}
