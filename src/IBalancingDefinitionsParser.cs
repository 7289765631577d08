/// <summary>
/// Builds balancing definitions from a file name.
/// </summary>
public interface IBalancingDefinitionsParser
    {
        BalancingDefinitionsVO Parse(string fileName);
    }
