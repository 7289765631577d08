using strange.extensions.signal.impl;

/// <summary>
/// Downloads every bundle of the version index (PredownloadAssetBundlesCommand).
/// </summary>
public class PredownloadAssetBundlesSignal : Signal
{
}
