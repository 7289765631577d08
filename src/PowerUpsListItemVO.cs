/// <summary>
/// A power-up row of the end-of-level sale.
/// </summary>
public class PowerUpsListItemVO
{
}
