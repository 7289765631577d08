using System.Collections.Generic;

/// <summary>
/// The outcome of loading asset bundles.
/// </summary>
public class AssetBundleLoadingEvent : BaseSplunkEvent
{
    public AssetBundleLoadingState BundleState { get; set; }

    public override Dictionary<string, string> Serialize()
    {
        var map = base.Serialize();
        map["bundleState"] = BundleState.ToString();
        return map;
    }
}
