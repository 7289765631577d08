/// <summary>
/// A fill object id with its probability and minimum and maximum amounts, all settable integers.
/// </summary>
public interface IBalancingFillSettingsVO
{
    int FillObject { get; set; }
    int Probability { get; set; }

    int MinAmount { get; set; }
    int MaxAmount { get; set; }
}
