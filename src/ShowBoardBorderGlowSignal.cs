using strange.extensions.signal.impl;

/// <summary>
/// Makes the board's border glow.
/// </summary>
public class ShowBoardBorderGlowSignal : Signal
{
}
