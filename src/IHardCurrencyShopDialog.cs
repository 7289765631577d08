/*
 * Extends the shop subview contract with access to the dialog's GameObject.
 */
using UnityEngine;

public interface IHardCurrencyShopDialog : IHardCurrencyShopSubview
{
	GameObject GameObject { get; }
}
