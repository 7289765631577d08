/// <summary>
/// Checks a board's balancing data and returns no result.
/// </summary>
public interface IBalancingBoardValidator
    {
        void Validate(BalancingBoardVO boardVo);
    }
