/*
 * View contract that receives the list of running offers to display.
 */
using System.Collections.Generic;
using strange.extensions.mediation.api;
using UnityEngine;

public interface IOfferPanelView
{
	void SetOffers(List<OfferListItemVO> runningOffers);
}
