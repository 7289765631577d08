/*
 * Creates a PieceAttachedLockerVO from balancing data for one stack position.
 */
using UnityEngine;

public interface IPieceAttachedLockerFactory{

	PieceAttachedLockerVO ProducePieceAttachedLocker(BalancingPieceAttachedLockerVO balancingPieceAttachedLocker, BalancingPieceStackVO stack, int stackIndex);
}
