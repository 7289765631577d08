/*
 * Timed creature offer dialog contract. Its texts depend on the offer type, its time is set in
 * whole seconds left, and close and buy clicks arrive as signals.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public interface IOfferBuyCreatureDialog
{
	void UpdateTexts(OfferTypeEnum offerType);

	void UpdateTime(int secondsLeft);	
	void SetCreature(BalancingCreatureVO balancingCreatureVo, BalancingDefinitionsShapeVO BalancingShapeVO, bool isBanner);

	Signal CloseButtonClickedSignal { get; }
	Signal BuyButtonClickedSignal { get; }
}
