/*
 * Creature purchase confirmation dialog contract: it sets the shown creature and shape, with a
 * banner flag, and listens for close or buy clicks.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public interface IOfferBuyCreatureConfirmationDialog
{
	void SetCreature(BalancingCreatureVO balancingCreatureVo, BalancingDefinitionsShapeVO BalancingShapeVO, bool isBanner);

	Signal CloseButtonClickedSignal { get; }
	Signal BuyButtonClickedSignal { get; }
}
