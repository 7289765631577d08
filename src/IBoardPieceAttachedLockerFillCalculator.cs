/// <summary>
/// Set up by Init with board and fill settings, it gives and records piece attached locker ids per
/// cell.
/// </summary>
public interface IBoardPieceAttachedLockerFillCalculator
    {
        void Init(BoardVO boardVo, BalancingBoardFillSettingsVO boardFillSettings);
        int GetNextPieceAttachedLockerId(int column, int row);
        void UsePieceAttachedLockerId(int pieceAttachedLockerId, int column, int row);
    }
