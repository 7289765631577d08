using UnityEngine;
/// <summary>
///  Value type for goals in a level
/// </summary>
public enum LevelGoalEnum {
    /// <summary>
    /// moves / steps goal 
    /// </summary>
    Moves,

    /// <summary>
    /// score goal
    /// </summary>
    Score,


    /// <summary>
    /// collect minimon piece goal
    /// first score-piece
    /// </summary>
    CollectStackedMiniMonsters,

    /// <summary>
    /// mover piece a to b
    /// </summary>
    MovePieces,

    /// <summary>
    /// move minimonster pice to bottom
    /// </summary>
    Escort,

    /// <summary>
    /// collect piece goal 
    /// with result of counter
    /// </summary>
    Collect,

    /// <summary>
    /// reveal all cells in level
    /// </summary>
    Reveal,

    /// <summary>
    /// move minimonsters 
    /// from startposition to animal as destination
    /// </summary>
    FindMiniMonsters
}
