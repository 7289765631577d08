/*
 * A dialog that receives a booster bundle and signals close and buy button clicks.
 */
using strange.extensions.signal.impl;

public interface IRecommendBoosterDialog
{
    void SetBundle(MonetizationBoosterBundleVO monetizationBoosterBundleVo);

    Signal CloseButtonClickedSignal { get; }
    Signal BuyButtonClickedSignal { get; }
}
