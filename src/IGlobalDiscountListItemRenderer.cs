/*
 * List item renderer for global discount offers, with a settable description, a time refresh, and
 * signals carrying the clicked or expired offer item.
 */
using strange.extensions.signal.impl;

public interface IGlobalDiscountListItemRenderer : IListItemRenderer
{
	string Description { set; }
	Signal<OfferListItemVO> OfferListItemClickedSignal { get; }
	Signal<OfferListItemVO> OfferExpiredSignal { get; }
	void UpdateTime();
}
