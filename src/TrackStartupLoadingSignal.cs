using strange.extensions.signal.impl;
/// <summary>
/// Signal carrying a single long, the type that TrackStartupLoadingCommand injects as DeltaTime.
/// </summary>
public class TrackStartupLoadingSignal : Signal<long>
{
}
