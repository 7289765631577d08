/// <summary>
/// A line to clear: the tile it crosses, the effect's settings and the pieces that started it.
/// </summary>
public class RemoveLineEffectProcessConfiguration : EffectProcessConfiguration
{
	public int Column { get; set; }
	public int Row { get; set; }
	public int LineType { get; set; }
	public PieceRemoveContextEnum PieceRemoveContext { get; set; }
	public EffectSettingsBase EffectSettings { get; set; }
	public BoardPieceVO Piece1 { get; set; }
	public BoardPieceVO Piece2 { get; set; }
	public float StepPercentDelay { get; set; }
}
