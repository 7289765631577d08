/// <summary>
/// Set up by Init with board and fill settings, it gives and records piece flags per cell.
/// </summary>
public interface IBoardFlagFillCalculator
    {
        void Init(BoardVO boardVO, BalancingBoardFillSettingsVO boardFillSettings);
        PieceFlagEnum GetNextFlag(int col, int row);
        void UseFlag(PieceFlagEnum flag, int col, int row);
    }
