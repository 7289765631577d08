/*
 * List item renderer that signals clicks with its OfferListItemVO.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public interface IStarterPackListItemRenderer : IListItemRenderer
{
    Signal<OfferListItemVO> OfferListItemClickedSignal { get; }
}
