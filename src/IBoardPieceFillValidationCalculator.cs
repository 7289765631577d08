/*
 * Declares a check of whether a piece balancing id may fill a cell, with validators registered by
 * Type.
 */
using System;
public interface IBoardPieceFillValidationCalculator
{
	void RegisterValidator(Type value);
	bool IsPieceFillValid(int column, int row, int pieceBalancingId, BoardVO boardVo);
}
