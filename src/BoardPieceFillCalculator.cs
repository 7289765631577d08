using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws the pieces of a fill from the fill settings' piece entries, by weight, leaving out the entries whose
/// most on a board is reached. Counts the pieces already on the board and those placed since Init.
/// </summary>
public class BoardPieceFillCalculator : IBoardPieceFillCalculator
{
	private BoardVO _board;
	private List<IBalancingFillSettingsVO> _fillList;
	private Dictionary<int, int> _amounts;
	private Dictionary<int, int> _placedIds;

	public void Init(BoardVO board, BalancingBoardFillSettingsVO fillSettings)
	{
		_board = board;
		_fillList = fillSettings.PieceFillList;
		_amounts = new Dictionary<int, int>();
		_placedIds = new Dictionary<int, int>();
		foreach (BoardPieceVO piece in board.PieceList)
		{
			Count(_amounts, piece.BalancingPieceVo.Id);
		}
	}

	/// <summary>
	/// -1 when no entry is left.
	/// </summary>
	public int GetNextPieceId(int column, int row)
	{
		return Draw(_fillList, _amounts, 0, -1);
	}

	public void UsePieceId(int pieceId, int column, int row)
	{
		Count(_amounts, pieceId);
		_placedIds[BoardHelper.BoardMetrics.FromPositionToIndex(column, row)] = pieceId;
	}

	/// <summary>
	/// The id of the piece placed at a position in this fill, else of the piece standing there, else -1 (also off
	/// the board).
	/// </summary>
	public int GetPieceIdAt(int column, int row)
	{
		BoardMetrics metrics = BoardHelper.BoardMetrics;
		if (column < 0 || row < 0 || column >= metrics.Width || row >= metrics.Height)
		{
			return -1;
		}
		int pieceId;
		if (_placedIds.TryGetValue(BoardHelper.BoardMetrics.FromPositionToIndex(column, row), out pieceId))
		{
			return pieceId;
		}
		BoardPieceVO piece = _board.GetPieceAtTile(column, row);
		return piece != null ? piece.BalancingPieceVo.Id : -1;
	}

	/// <summary>
	/// Draws an entry's fill object by weight, out of the weights' sum or of total when that is larger (the rest
	/// gives none). Entries that reached their most are left out.
	/// </summary>
	public static int Draw(List<IBalancingFillSettingsVO> entries, Dictionary<int, int> amounts, int total, int none)
	{
		List<IBalancingFillSettingsVO> open = entries.FindAll(entry => entry.MaxAmount <= 0 || Amount(amounts, entry.FillObject) < entry.MaxAmount);
		int sum = 0;
		open.ForEach(entry => sum += entry.Probability);
		int draw = Random.Range(0, Mathf.Max(sum, total));
		foreach (IBalancingFillSettingsVO entry in open)
		{
			draw -= entry.Probability;
			if (draw < 0)
			{
				return entry.FillObject;
			}
		}
		return none;
	}

	public static void Count(Dictionary<int, int> amounts, int fillObject)
	{
		amounts[fillObject] = Amount(amounts, fillObject) + 1;
	}

	private static int Amount(Dictionary<int, int> amounts, int fillObject)
	{
		int amount;
		return amounts.TryGetValue(fillObject, out amount) ? amount : 0;
	}
}
