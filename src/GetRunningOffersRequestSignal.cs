using strange.extensions.signal.impl;

/// <summary>
/// Request all running offers for the player.
/// </summary>
public class GetRunningOffersRequestSignal : Signal
{
}
