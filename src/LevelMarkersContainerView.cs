using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Holds the level markers of the map by ordinal; a marker's click asks for the level's start dialog.
/// </summary>
public class LevelMarkersContainerView : View
{
	[Inject]
	public LevelMapLayoutModel LevelMapLayoutModel { get; set; }

	[Inject]
	public ShowStartLevelDialogSignal ShowStartLevelDialogSignal { get; set; }

	private readonly Dictionary<int, LevelMarkerView> _markers = new Dictionary<int, LevelMarkerView>();

	public Dictionary<int, LevelMarkerView> Markers
	{
		get { return _markers; }
	}

	public void AddMarker(int levelOrdinal, LevelGoalEnum goal, bool hardFlag, LevelMarkerView levelMarkerView, Transform markerTransform)
	{
		markerTransform.SetParent(transform);
		_markers[levelOrdinal] = levelMarkerView;
	}

	public void MarkerClickHandler(int levelOrdinal)
	{
		ShowStartLevelDialogSignal.Dispatch(LevelMapLayoutModel.GetLevelByOrdinal(levelOrdinal));
	}
}
