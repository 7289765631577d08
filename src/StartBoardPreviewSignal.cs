using strange.extensions.signal.impl;

/// <summary>
/// The board is shown to the player before the first move.
/// </summary>
public class StartBoardPreviewSignal : Signal
{
}
