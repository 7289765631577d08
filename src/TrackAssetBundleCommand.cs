/*
 * Fills an asset bundle loading event after base population, setting the fixed EventId 77 and
 * attaching the injected loading state as BundleState.
 */
using strange.extensions.command.impl;

public class TrackAssetBundleCommand : BaseSplunkTrackingCommand<AssetBundleLoadingEvent>
{
    [Inject]
    public AssetBundleLoadingState AssetBundleLoadingState { get; set; }

    public override AssetBundleLoadingEvent Create()
    {
        return new AssetBundleLoadingEvent();
    }

    public override void Populate(AssetBundleLoadingEvent loadingEvent)
    {
        base.Populate(loadingEvent);

        loadingEvent.EventId = 77;
        loadingEvent.BundleState = AssetBundleLoadingState;
    }
}
