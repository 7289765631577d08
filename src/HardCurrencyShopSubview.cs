/*
 * Unity dialog for a hard-currency shop that passes its title, list texts, loading state and
 * purchasable packages to a child list, and wires closing through one button.
 */
using Core.Payment;
using System.Collections.Generic;
using UI.Scripts.Dialogs;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HardCurrencyShopSubview : DialogView, IHardCurrencyShopSubview
{
    [SerializeField]
    private Button buttonClose;
    [SerializeField]
    private HardCurrencyShopList shopList;
    [SerializeField]
    private TMPro.TextMeshProUGUI titleText;

    public void SetTitle(string title)
    {
        titleText.text = title;
    }

    public void SetShoppingListTexts(string loadingText, string emptyText)
    {
        if (shopList != null)
            shopList.SetTexts(loadingText, emptyText);
    }

    public void SetIsLoading(bool loading)
    {
        if (shopList != null)
            shopList.SetIsLoading(loading);
    }

    public void SetHardCurrencyPackages(List<PaymentPackageVO> collection, UnityAction<IGamePaymentPackage> packageToBuy)
    {
        if (shopList != null)
            shopList.SetHardCurrencyPackages(collection, packageToBuy);
    }
    
    /// <summary>
    /// Listeners are added, not replaced, so calling this twice runs both actions.
    /// </summary>
    public void SetOnCloseButton(UnityAction action)
    {
        if (buttonClose != null)
            buttonClose.onClick.AddListener(action);
    }
    
    // From DialogView
    public override void OnCloseDialog()
    {
        // Invoking onClick runs every listener added by SetOnCloseButton, so a dialog-level close
        // follows the button path.
        buttonClose.onClick.Invoke();
    }
}
