/*
 * List item renderer for premium creature offers, with a time refresh and signals for clicked or
 * expired items.
 */
using strange.extensions.signal.impl;

public interface IPremiumCreatureListItemRenderer : IListItemRenderer
{
	Signal<OfferListItemVO> OfferListItemClickedSignal { get; }
	Signal<OfferListItemVO> OfferExpiredSignal { get; }
	void UpdateTime();
}
