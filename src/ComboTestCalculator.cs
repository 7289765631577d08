/*
 * Keeps a list of combo definitions filled by RegisterCombo and matches pairs of pieces against it
 * in registration order, so the first matching combo wins. TestCombos checks one pair in both
 * orders, and TestComboHint walks the board and reuses TestCombos on each adjacent switchable
 * pair. Initialized is only stored here, for callers to set and read.
 */
using System.Collections.Generic;

/// <summary>
/// Finds the combo of two switched power pieces among the registered combos of the gameplay definitions. A
/// combo's LinePiece group stands for both line pieces.
/// </summary>
public class ComboTestCalculator : IComboTestCalculator
{
	private readonly List<BalancingDefinitionsComboVO> _combos = new List<BalancingDefinitionsComboVO>();

	public bool Initialized { get; set; }

	public void RegisterCombo(BalancingDefinitionsComboVO balancingComboVO)
	{
		_combos.Add(balancingComboVO);
	}

	/// <summary>
	/// A piece that is not a power piece never matches, whatever its group.
	/// </summary>
	private static bool IsOfGroup(BoardPieceVO piece, PieceGroupEnum group)
	{
		PieceGroupEnum pieceGroup = piece.BalancingPieceVo.Group;
		return piece.BalancingPieceVo.PieceType == PieceTypeEnum.PowerPiece && (pieceGroup == group
			|| (group == PieceGroupEnum.LinePiece && (pieceGroup == PieceGroupEnum.HorizontalLinePiece
				|| pieceGroup == PieceGroupEnum.VerticalLinePiece)));
	}

	public ComboTestResult TestCombos(BoardPieceVO switchedPiece, BoardPieceVO relatedPiece)
	{
		foreach (BalancingDefinitionsComboVO combo in _combos)
		{
			// Both orders are tried, so the switch direction does not matter. For a combo
			// LinePiece+X, switching a piece of group X onto a vertical line piece gives
			// switchedFirst false, so Piece1 is the related line piece and SwitchedPieceIsPiece1
			// is false.
			bool switchedFirst = IsOfGroup(switchedPiece, combo.PieceGroup1) && IsOfGroup(relatedPiece,
				combo.PieceGroup2);
			if (switchedFirst || (IsOfGroup(relatedPiece, combo.PieceGroup1) && IsOfGroup(switchedPiece,
				combo.PieceGroup2)))
			{
				return new ComboTestResult
				{
					ComboFound = true,
					BalancingComboVO = combo,
					Piece1 = switchedFirst ? switchedPiece : relatedPiece,
					Piece2 = switchedFirst ? relatedPiece : switchedPiece,
					SwitchedPieceIsPiece1 = switchedFirst
				};
			}
		}
		// With no match, the default result has ComboFound false and null pieces.
		return new ComboTestResult();
	}

	/// <summary>
	/// The first two switchable neighbours that make a combo; null when none do.
	/// </summary>
	public ComboHintTestResult TestComboHint(BoardVO board)
	{
		foreach (BoardPieceVO piece in board.PieceList)
		{
			// Only the right and lower neighbours are tested, which visits each adjacent pair
			// once; a missing neighbour is skipped by the null check below.
			foreach (BoardPieceVO neighbour in new[] { board.GetPieceAtTile(piece.Column + 1, piece.Row),
				board.GetPieceAtTile(piece.Column, piece.Row + 1) })
			{
				if (neighbour != null && piece.IsSwitchable() && neighbour.IsSwitchable())
				{
					ComboTestResult result = TestCombos(piece, neighbour);
					if (result.ComboFound)
					{
						return new ComboHintTestResult
						{
							PiecePosition1 = new Point(piece.Column, piece.Row),
							PiecePosition2 = new Point(neighbour.Column, neighbour.Row),
							BalancingComboVO = result.BalancingComboVO
						};
					}
				}
			}
		}
		return null;
	}
}
