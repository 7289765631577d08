/*
 * CalculateByStep runs one cycle: it zeroes the cascade count and opens the spawn session for the
 * move count. It then repeats steps, passing each step's operations to the callback, until
 * AdvanceStep reports no change or TerminateCalculations is called. CalculationActive is true only
 * while that cycle runs. Calculate and CalculateAsync both gather every batch into one list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Runs the beat of a move, a step at a time, until the board rests: running effects advance; else the pieces
/// fall and the board refills (a spawn session a move); once nothing falls, the matches standing start their
/// effects (a cascade each time). Each step has the board processes' start and end; the cycle ends when a step
/// changes nothing.
/// </summary>
public class BeatCalculator : IBeatCalculator
{
	/// <summary>
	/// Checked only before a step, so a step in progress always finishes; each calculation resets
	/// it.
	/// </summary>
	private bool _terminated;

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public IOperationStepCalculator OperationStepCalculator { get; set; }

	[Inject]
	public IBeatProcessCalculator BeatProcessCalculator { get; set; }

	[Inject]
	public IEffectCalculator EffectCalculator { get; set; }

	[Inject]
	public IMatchTestCalculator MatchTestCalculator { get; set; }

	[Inject]
	public IBoardSettlingCalculator BoardSettlingCalculator { get; set; }

	[Inject]
	public IBoardRefillCalculator BoardRefillCalculator { get; set; }

	[Inject]
	public IPieceRefillCalculator PieceRefillCalculator { get; set; }

	[Inject]
	public IFlagRefillCalculator FlagRefillCalculator { get; set; }

	[Inject]
	public IPieceAttachedLockerRefillCalculator PieceAttachedLockerRefillCalculator { get; set; }

	public bool CalculationActive { get; private set; }

	public void Calculate(List<BoardOperationVO> operationList)
	{
		// AddRange appends each batch, the cycle end included, to the caller's list in order.
		CalculateByStep(operationList.AddRange);
	}

	public void CalculateByStep(Action<List<BoardOperationVO>> onAdvancedCallback)
	{
		CalculationActive = true;
		_terminated = false;
		BoardVO board = BoardDataModel.BoardVo;
		int step = OperationStepCalculator.GetCurrentStep();
		board.ProcessingStateVo.CascadeCount = 0;
		BoardRefillCalculator.StartSpawnSession(BoardDataModel.MovesMade, board, PieceRefillCalculator, FlagRefillCalculator,
			PieceAttachedLockerRefillCalculator);
		// Cycle start operations reach OnBeatCycleEnd inside cycleOperations but are never passed
		// to the callback.
		var cycleOperations = new List<BoardOperationVO>(BeatProcessCalculator.OnBeatCycleStart(step, board));
		while (!_terminated)
		{
			var operationList = new List<BoardOperationVO>(BeatProcessCalculator.OnBeatStepStart(step, board));
			bool changed = AdvanceStep(step, board, operationList);
			operationList.AddRange(BeatProcessCalculator.OnBeatStepEnd(step, board));
			cycleOperations.AddRange(operationList);
			onAdvancedCallback(operationList);
			// No GenerateStep follows an unchanged step, so the cycle end shares that step's
			// number.
			if (!changed)
			{
				break;
			}
			OperationStepCalculator.GenerateStep();
			step = OperationStepCalculator.GetCurrentStep();
		}
		// Cleared before the last callback, so code run from it sees the calculation as finished.
		List<BoardOperationVO> cycleEnd = BeatProcessCalculator.OnBeatCycleEnd(step, board, cycleOperations);
		CalculationActive = false;
		onAdvancedCallback(cycleEnd);
	}

	private bool AdvanceStep(int step, BoardVO board, List<BoardOperationVO> operationList)
	{
		// While any handler is active, a step only advances effects: nothing settles or refills,
		// and no matches are tested.
		if (EffectCalculator.HasActiveHandlers())
		{
			operationList.AddRange(EffectCalculator.Advance(step));
			operationList.AddRange(BeatProcessCalculator.OnBeatStepEffectsAdvanced(step, board));
			return true;
		}
		BoardSettlingResultVO settling = BoardSettlingCalculator.Calculate(board, step);
		operationList.AddRange(settling.OperationList);
		BoardRefillResultVO refill = BoardRefillCalculator.Calculate(step, board);
		operationList.AddRange(refill.OperationList);
		// Matches are tested only on a still board: a moved piece, a waiting piece or a spawn
		// always means another step.
		if (settling.PiecesMoved || settling.PiecesWaiting || refill.PiecesSpawned)
		{
			return true;
		}
		List<MatchTestResultBase> matches = MatchTestCalculator.TestMatches(board, step);
		foreach (MatchTestResultBase match in matches)
		{
			if (EffectCalculator.MatchEffectHandlingEnabled(match.ActivationEffectId))
			{
				EffectCalculator.StartHandlingMatchEffect(match.ActivationEffectId, board, match);
			}
		}
		// If no match started a handler, the step changed nothing and the cycle ends.
		if (!EffectCalculator.HasActiveHandlers())
		{
			return false;
		}
		// Counts still boards that start effects: two such boards in one cycle leave it at 2.
		board.ProcessingStateVo.CascadeCount++;
		operationList.AddRange(EffectCalculator.Advance(step));
		operationList.AddRange(BeatProcessCalculator.OnBeatStepEffectsAdvanced(step, board));
		return true;
	}

	public void CalculateAsync(Action<List<BoardOperationVO>> onAdvancedCallback)
	{
		var operationList = new List<BoardOperationVO>();
		// Runs synchronously on the calling thread, and the callback gets the whole cycle in one
		// list.
		CalculateByStep(operationList.AddRange);
		onAdvancedCallback(operationList);
	}

	public void TerminateCalculations()
	{
		_terminated = true;
	}
}
