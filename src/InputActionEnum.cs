/// <summary>
/// Choose action/animation which should be used for each input event.
/// </summary>
public enum InputActionEnum
{
    /// <summary>
    /// None means no action is taken for the input.
    /// </summary>
    None,
    BoardPieceSelect,
    CreatureActivate,
    CreatureSelectionSelect,
    CreatureSelectionUpgrade,
    CreatureSelectionClose,
}
