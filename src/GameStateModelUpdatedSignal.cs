using strange.extensions.signal.impl;

/// <summary>
/// A part of the game state model changed: which one.
/// </summary>
public class GameStateModelUpdatedSignal : Signal<GameStateModelUpdateEnum>
{
}
