/// <summary>
/// Used to identify different piece groups. Should be reworked and replaced in the future.
/// </summary>
public enum PieceColorEnum
{
    /// <summary>
    /// Value -1 means no group, so Red starts at 0.
    /// </summary>
    None = -1,          //  No specific group assigned
    Red,                //  Used to mark pieces belonging to red group
    Blue,               //  Used to mark pieces belonging to blue group
    Green,              		
    Yellow,             		
    Orange,             		
    Violet,             		
};
