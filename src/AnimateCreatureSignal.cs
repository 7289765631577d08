using strange.extensions.signal.impl;

/// <summary>
/// Plays an animation of a creature.
/// </summary>
public class AnimateCreatureSignal : Signal<CreatureAnimationEnum, CreatureVO>
{
}
