/*
 * Declares a panel that shows a ulong hard currency amount and signals clicks.
 */
using strange.extensions.signal.impl;

public interface ILevelMapHardCurrencyPanelView
{
	void HardCurrency(ulong hardCurrency);

	Signal PanelClickedSignal { get; }
}
