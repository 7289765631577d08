using System.Collections.Generic;
using System.Xml.Linq;

/// <summary>
/// The gameplay definitions. Source keeps the whole document for the parsers that read the matches, effects
/// and targeting against these.
/// </summary>
public class BalancingDefinitionsVO
{
	public XElement Source { get; set; }
	public List<BalancingPieceVO> Pieces { get; set; }
	public List<BalancingPieceStackVO> PieceStacks { get; set; }
	public List<BalancingPieceAttachedLockerVO> PieceAttachedLockers { get; set; }
	public List<BalancingDefinitionsShapeVO> Shapes { get; set; }
	public List<BalancingDefinitionsComboVO> Combos { get; set; }
	public List<BalancingSwitchFeedbackCategoryVO> SwitchFeedbackCategories { get; set; }
}
