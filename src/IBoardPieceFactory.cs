/*
 * Declares how board pieces are produced for a step: in bulk for a board and area, or one at a
 * time from a balancing piece at a column and row, plus separate passes for flags and
 * piece-attached lockers.
 */
using System.Collections.Generic;

public interface IBoardPieceFactory
{
	List<BoardPieceVO> ProducePieces(int step, BoardVO board, BoardSettingsVO boardSettings, BoardAreaVO boardArea);
	/// <summary>
	/// When omitted, predefinedOnStep defaults to true and the stack state defaults to null.
	/// </summary>
	BoardPieceVO ProducePiece(int step, BalancingPieceVO balancingPiece, int column, int row, bool predefinedOnStep = true, PieceStackStateVO boardPieceStackState = null);
	void ProduceFlags(int step, BoardVO boardVo, BoardAreaVO boardArea);
	void ProducePieceAttachedLockers(int step, BoardVO boardVo, BoardAreaVO boardArea);
}
