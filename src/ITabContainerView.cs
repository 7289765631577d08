/*
 * Tab bar view contract: it tracks the selected index, signals clicked indices, and lets callers
 * set up, disable, swap and count visible tabs.
 */
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;
using UnityEngine;

public interface ITabContainerView : IView
{
    int SelectedTabIndex { get; set; }
    Signal<int> TabClickedSignal { get; }

	void SetupWithTabIndex(int tabIndex);

	void DisableTab(int tabIndex, bool switchHighlightedObjects = false);
	void SwapTabs(int tabIndex, int tabIndex2, bool includingHighlightedObjects = false);
    int VisibleTabCount();
}
