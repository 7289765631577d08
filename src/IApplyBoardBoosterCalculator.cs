using System.Collections.Generic;

/**
 * Classes that implement IApplyBoardBoosterCalculator are the logic analyzers for the 
 * apply booster command, they are supposed to give back which operations are supposed
 * to be done on the board in order for the change of the boosters to be received.
 */
public interface IApplyBoardBoosterCalculator
{
	/// <summary>
	/// step and movesMade describe the current board turn; the returned list holds the operations
	/// to apply for the booster change.
	/// </summary>
	List<BoardOperationVO> GetApplyBoostersOperations(int step, ApplyBoardBoosterVO buyMovesResultVo, int movesMade);
}
