using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shuffles a board on which no switch makes a match: the pieces for shuffle are given random places among their
/// own tiles until a switch makes a match and no match stands, then each moved piece is shuffled to its new tile
/// (the shuffle starts on the step, the pieces land on the next). A board that finds no such order in its tries
/// stays as it was, with no operations.
/// </summary>
public class ShuffleCalculator : IShuffleCalculator
{
	private const int MaxTries = 100;
	private bool _terminated;

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	public void ShuffleAsync(int step, BoardVO boardVo, IMatchTestCalculator matchTestCalculator,
		Action<List<BoardOperationVO>> onComplete)
	{
		_terminated = false;
		List<BoardPieceVO> pieces = ExtractPiecesForShuffle(boardVo);
		List<Point> places = pieces.ConvertAll(piece => new Point(piece.Column, piece.Row));
		var operationList = new List<BoardOperationVO>();
		for (int tries = 0; tries < MaxTries && !_terminated; tries++)
		{
			var order = new List<Point>(places);
			for (int i = order.Count - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				Point place = order[i];
				order[i] = order[j];
				order[j] = place;
			}
			Place(pieces, order);
			if (matchTestCalculator.TestMatches(boardVo, step).Count == 0
				&& matchTestCalculator.TestHintMatches(boardVo, step) != null)
			{
				operationList.Add(BoardOperationFactory.ProduceBoardShuffleStartOperation(step));
				for (int i = 0; i < pieces.Count; i++)
				{
					if (!order[i].Equals(places[i]))
					{
						operationList.Add(BoardOperationFactory.ProducePieceShuffledStartOperation(step, pieces[i].Name,
							places[i].X, places[i].Y, order[i].X, order[i].Y));
						operationList.Add(BoardOperationFactory.ProducePieceShuffledEndOperation(step + 1,
							pieces[i].Name, places[i].X, places[i].Y, order[i].X, order[i].Y));
					}
				}
				break;
			}
		}
		if (operationList.Count == 0)
		{
			Place(pieces, places);
		}
		if (!_terminated)
		{
			onComplete(operationList);
		}
	}

	private static void Place(List<BoardPieceVO> pieces, List<Point> places)
	{
		for (int i = 0; i < pieces.Count; i++)
		{
			pieces[i].Column = places[i].X;
			pieces[i].Row = places[i].Y;
		}
	}

	/// <summary>
	/// The switchable pieces that carry no flag, row by row from the top, each from left to right.
	/// </summary>
	public List<BoardPieceVO> ExtractPiecesForShuffle(BoardVO boardVo)
	{
		List<BoardPieceVO> pieces = boardVo.PieceList.FindAll(piece => piece.IsSwitchable()
			&& piece.Flag == PieceFlagEnum.None);
		pieces.Sort((piece1, piece2) => piece1.Row != piece2.Row ? piece1.Row - piece2.Row
			: piece1.Column - piece2.Column);
		return pieces;
	}

	public void TerminateCalculations()
	{
		_terminated = true;
	}
}
