/// <summary>
/// Builds a hidden object at a column and row from its balancing data.
/// </summary>
public interface IBoardHiddenObjectFactory
    {
        BoardHiddenObjectVO ProduceHiddenObject(int column, int row, BalancingHiddenObjectVO balancingHiddenObjectVo);
    }
