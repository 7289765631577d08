/*
 * Declares a snapshot of a board and its gravity lines, set up through Init. It answers
 * diagonal-movement questions during settling. The OnPieceMoved callbacks tell it when a piece has
 * moved diagonally into a target cell.
 */
using System.Collections.Generic;

public interface IBoardSettlingSnapshot
{
	void Init(BoardVO boardVo, List<BoardGravityLineVO> gravityLineList);

	void OnPieceMovedFromDiagonalLeftTile(int targetColumn, int targetRow);
	bool IsPieceMovementFromDiagonalLeftTileEnable(int column, int row);
	/// <summary>
	/// The bool parameter selects which diagonal side the question is about.
	/// </summary>
	bool IsBestPieceForDiagonalMovement(int pieceColumn, int pieceRow, bool leftDiagonalMovementType);
	void OnPieceMovedFromDiagonalRightTile(int targetColumn, int targetRow);
	bool IsPieceMovementFromDiagonalRightTileEnable(int column, int row);

	Point GetLeftNeighbourDiagonalPosition(int column, int row);
	Point GetRightNeighbourDiagonalPosition(int column, int row);
	int GetHolesAmountUnderTile(int column, int row);
}
