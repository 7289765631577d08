using System.Collections.Generic;

/// <summary>
/// Finds the matches standing on the board: the matchers of the gameplay definitions are tried in their order,
/// each at every place of the board, and a piece takes part in the first match found only. A match is a shape
/// whose tiles all hold matchable pieces of one colour. A hint is the switch of two neighbours that makes the
/// best match.
/// </summary>
public class MatchTestCalculator : IMatchTestCalculator
{
	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	public List<MatchTestResultBase> TestMatches(BoardVO board, int step, BoardAreaVO scrollRectangle = null)
	{
		var results = new List<MatchTestResultBase>();
		BoardPieceVO[,] grid = board.GetPieceGrid();
		var used = new HashSet<BoardPieceVO>();
		foreach (MatchTestBase matcher in BoardBalancingModel.BalancingBoardMatchers)
		{
			for (int row = 0; row < grid.GetLength(1); row++)
			{
				for (int column = 0; column < grid.GetLength(0); column++)
				{
					List<BoardPieceVO> pieces = GetShapePieces(grid, matcher.Shape, column, row, used);
					if (pieces != null && (scrollRectangle == null || pieces.TrueForAll(piece =>
						scrollRectangle.Contains(piece.Column, piece.Row))))
					{
						used.UnionWith(pieces);
						results.Add(new MatchTestResultBase
						{
							Step = step,
							Matcher = matcher,
							ActivationEffectId = matcher.ActivationEffectId,
							PieceList = pieces,
							MatchPointList = pieces.ConvertAll(piece => new Point(piece.Column, piece.Row))
						});
					}
				}
			}
		}
		return results;
	}

	private static List<BoardPieceVO> GetShapePieces(BoardPieceVO[,] grid, BalancingDefinitionsShapeVO shape,
		int column, int row, HashSet<BoardPieceVO> used)
	{
		var pieces = new List<BoardPieceVO>();
		foreach (Point point in shape.Points)
		{
			int x = column + point.X;
			int y = row + point.Y;
			if (x >= grid.GetLength(0) || y >= grid.GetLength(1))
			{
				return null;
			}
			BoardPieceVO piece = grid[x, y];
			if (piece == null || used.Contains(piece) || !BoardPieceHelper.IsMatchable(piece)
				|| (pieces.Count > 0 && piece.BalancingPieceVo.Color != pieces[0].BalancingPieceVo.Color))
			{
				return null;
			}
			pieces.Add(piece);
		}
		return pieces;
	}

	public List<MatchTestResultBase> TestMatchesQuick(BoardVO board, int step, BoardAreaVO scrollRectangle = null)
	{
		return TestMatches(board, step, scrollRectangle);
	}

	/// <summary>
	/// Tries every switch of two switchable neighbours; the one whose match comes from the earliest matcher
	/// wins. The piece that moves into the match is the neighbour; the tile it moves to, the target. Null when
	/// no switch makes a match.
	/// </summary>
	public MatchHintTestResult TestHintMatches(BoardVO board, int step, BoardAreaVO scrollRectangle = null)
	{
		MatchHintTestResult best = null;
		int bestRank = int.MaxValue;
		foreach (BoardPieceVO piece in board.PieceList.ToArray())
		{
			foreach (BoardPieceVO neighbour in new[] { board.GetPieceAtTile(piece.Column + 1, piece.Row),
				board.GetPieceAtTile(piece.Column, piece.Row + 1) })
			{
				if (neighbour == null || !piece.IsSwitchable() || !neighbour.IsSwitchable())
				{
					continue;
				}
				var from = new Point(piece.Column, piece.Row);
				var to = new Point(neighbour.Column, neighbour.Row);
				Swap(piece, neighbour);
				foreach (MatchTestResultBase match in TestMatches(board, step, scrollRectangle))
				{
					int rank = BoardBalancingModel.BalancingBoardMatchers.IndexOf(match.Matcher);
					bool pieceMoved = match.PieceList.Contains(piece);
					if (rank < bestRank && (pieceMoved || match.PieceList.Contains(neighbour)))
					{
						bestRank = rank;
						best = new MatchHintTestResult
						{
							ActivationEffectId = match.ActivationEffectId,
							MatchPointList = match.MatchPointList,
							NeighbourPointToShapeMatch = pieceMoved ? from : to,
							TargetSwitchPosition = pieceMoved ? to : from
						};
					}
				}
				Swap(piece, neighbour);
			}
		}
		return best;
	}

	private static void Swap(BoardPieceVO piece1, BoardPieceVO piece2)
	{
		int column = piece1.Column;
		int row = piece1.Row;
		piece1.Column = piece2.Column;
		piece1.Row = piece2.Row;
		piece2.Column = column;
		piece2.Row = row;
	}

	public MatchHintTestResult TestHintMatchesWithPowerPieces(BoardVO board, int step,
		BoardAreaVO scrollRectangle = null)
	{
		return TestHintMatches(board, step, scrollRectangle);
	}

	public List<MatchHintRequirementVO> GetQuickMatchHintRequirementList()
	{
		return new List<MatchHintRequirementVO>();
	}
}
