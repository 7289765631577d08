/// <summary>
/// Builds a board's balancing data from a file name.
/// </summary>
public interface IBalancingBoardParser
    {
        BalancingBoardVO Parse(string fileName);
    }
