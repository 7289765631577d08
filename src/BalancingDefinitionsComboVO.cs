/// <summary>
/// Two piece groups that, switched with each other, start the effect with ActivationEffectId.
/// </summary>
public class BalancingDefinitionsComboVO
{
	public PieceGroupEnum PieceGroup1 { get; set; }
	public PieceGroupEnum PieceGroup2 { get; set; }
	public string ActivationEffectId { get; set; }
}
