/// <summary>
/// Used to identify the type of stack a piece is placed in.
/// </summary>
public enum StackTypeEnum {

    /// <summary>
    /// no stack data
    /// </summary>
    None,

    /// <summary>
    /// is part of a stack of pieces
    /// </summary>
    MainMiniMonsterPiece
}
