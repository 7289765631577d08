/// <summary>
/// Two neighbouring power pieces whose switch is a combo.
/// </summary>
public class ComboHintTestResult
{
	public Point PiecePosition1 { get; set; }
	public Point PiecePosition2 { get; set; }
	public BalancingDefinitionsComboVO BalancingComboVO { get; set; }
}
