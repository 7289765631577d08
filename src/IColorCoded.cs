/*
 * Declares a read-only PieceColorEnum for anything that carries a piece colour.
 */
using UnityEngine;

public interface IColorCoded
{
	PieceColorEnum Color { get; }
}
