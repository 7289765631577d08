/*
 * Signal carrying an AssetBundleLoadingState payload for asset bundle tracking.
 */
using strange.extensions.signal.impl;

public class TrackAssetBundleSignal : Signal<AssetBundleLoadingState>
{
}
