/*
 * Dialog view contract for a starter package offer: callers push content, prices, remaining
 * iterations and texts in, and the view reports close and buy clicks through signals.
 */
using System.Collections.Generic;
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;
using UnityEngine;

public interface IOfferStarterPackageDialogView 
{
	void SetPackageContent(List<PayoutListItemVO> offerPackageList);
	void SetPrice(int originalPriceCents, string offerPriceCents, string currencyCode);
	void SetRemainingIterations(int value);

	Signal CloseButtonClickedSignal { get; }
	Signal BuyButtonClickedSignal { get; }


	void SetTitle(string text);
	void SetDescription(string text);
	void SetButtonText(string text);
	void SetDiscountValue(string text);
}
