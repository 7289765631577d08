using System.Collections.Generic;
using strange.extensions.signal.impl;

/// <summary>
/// Hands operations to the board's operation player, which plays them at their steps.
/// </summary>
public class PlayBoardOperationsSignal : Signal<List<BoardOperationVO>>
{
}
