/*
 * Internal view contract for a booster purchase dialog: callers fill in the image, name, texts and
 * cost, and register the close and purchase-confirm callbacks.
 */
using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.Events;

internal interface IPurchaseBoosterDialog : IView
{
    GameObject GameObject { get; }

    void SetBoosterImage(PurchaseBoosterDialogView.BoosterType boosterType);
    void SetBoosterName(string boosterName);
    void SetTitle(string title);
    void SetDescription(string description);
    void SetButtonText(string text);
    void SetBoosterCost(int cost);
    void SetOnCloseDialog(UnityAction e);
    void SetOnPurchaseConfirm(UnityAction e);
}
