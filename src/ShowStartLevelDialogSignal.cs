using strange.extensions.signal.impl;

/// <summary>
/// A level was picked on the map: its start dialog is to open.
/// </summary>
public class ShowStartLevelDialogSignal : Signal<LevelMapLevelBalancingVO>
{
}
