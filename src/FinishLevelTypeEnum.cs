/// <summary>
/// Ways a level finishes: win, lose or quit.
/// </summary>
public enum FinishLevelTypeEnum
{
    Win,    
    Lose,   
    Quit    
}
