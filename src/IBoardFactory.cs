/// <summary>
/// Builds a board from board settings.
/// </summary>
public interface IBoardFactory
    {
        BoardVO ProduceBoard(BoardSettingsVO boardSettingsVo);
    }
