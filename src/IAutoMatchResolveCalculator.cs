/// <summary>
/// Resolves matches on a board with a match tester; the scroll rectangle defaults to null.
/// </summary>
public interface IAutoMatchResolveCalculator
    {
        void ResolveAutoMatches(BoardVO board, IMatchTestCalculator matchTestCalculator, BoardAreaVO scrollRectangle = null);
    }
