/*
 * List item renderer that signals clicks with its OfferListItemVO and exposes UpdateTime.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public interface IOfferPanelListItemRenderer : IListItemRenderer
{
	Signal<OfferListItemVO> OfferListItemClickedSignal { get; }

	void UpdateTime();
}
