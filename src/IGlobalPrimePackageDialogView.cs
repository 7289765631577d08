/*
 * Dialog view contract for a prime package. It shows payouts, prices and remaining iterations, and
 * exposes close and buy click signals.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public interface IGlobalPrimePackageDialogView
{
	void SetPackageContent(List<PayoutListItemVO> offerPackageList);
	void SetPrice(int originalPriceCents, string offerPriceCents, string currencyCode);
	void SetRemainingIterations(int value);

	Signal CloseButtonClickedSignal { get; }
	Signal BuyButtonClickedSignal { get; }
}
