/// <summary>
/// List item for offers that raises click and expiry signals, each carrying an OfferListItemVO, and
/// can be told to update its time.
/// </summary>
public interface IPrimePackageListItemRenderer : IListItemRenderer
{
    strange.extensions.signal.impl.Signal<OfferListItemVO> OfferListItemClickedSignal { get; }
    strange.extensions.signal.impl.Signal<OfferListItemVO> OfferExpiredSignal { get; }

    void UpdateTime();
}
