/*
 * Declares a shop list view: title and list texts, a loading flag, the packages with a purchase
 * callback that receives the chosen package, and a close action.
 */
using System.Collections.Generic;
using UnityEngine.Events;

public interface IHardCurrencyShopSubview
{
	void SetTitle(string title);
	void SetShoppingListTexts(string loadingText, string emptyText);
	
	void SetIsLoading(bool loading);
	void SetHardCurrencyPackages(List<PaymentPackageVO> collection, UnityAction<Core.Payment.IGamePaymentPackage> packageToBuy);
	void SetOnCloseButton(UnityAction action);
}
