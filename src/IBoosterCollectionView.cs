/*
 * Declares a view over the booster buttons. Callers push the click handler and the per-booster
 * state and charge dictionaries through write-only setters, and read back the BoosterView for each
 * type.
 */
using System.Collections.Generic;
using strange.extensions.mediation.api;

internal interface IBoosterCollectionView : IView
{
	BoosterCollectionView.BoosterViewClickedEvent OnBoosterViewClicked { set; }
	Dictionary<BoosterTypeEnum, BoosterView.BoosterViewState> BoosterViewStates { set; }
	Dictionary<BoosterTypeEnum, int> BoosterViewCharges { set; }
	Dictionary<BoosterTypeEnum, BoosterView> BoosterViews { get; }

	void DisableBoosters();
	void HideBoosters();
}
