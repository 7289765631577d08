/*
 * Answers the beat calculator's hook calls with lists of board operations. Only two hooks produce
 * any. OnMoveStart adds a moves made operation for a legal switch. OnMoveComplete, once the goal
 * calculator reports the goals met, marks each level goal completed and records the win on the
 * board data model.
 */
using System;
using System.Collections.Generic;
using com.elroria.cyleNor;

/// <summary>
/// The board's process at the points of a move: a valid move shows the moves made; once a move is complete the
/// goals are checked, and when all are met the level is complete (BoardDataModel.CompleteResult, a win). The
/// other points produce nothing.
/// </summary>
public class BeatProcessCalculator : IBeatProcessCalculator
{
	private readonly List<Type> _processTypes = new List<Type>();

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public BoardGoalDataModel BoardGoalDataModel { get; set; }

	[Inject]
	public IGoalCalculator GoalCalculator { get; set; }

	[Inject]
	public IBoardOperationFactory BoardOperationFactory { get; set; }

	public bool Initialized { get; set; }
	public int Priority { get; set; }

	public void RegisterProcess(Type processType)
	{
		_processTypes.Add(processType);
	}

	public void Clear()
	{
		_processTypes.Clear();
	}

	/// <summary>
	/// A new list for each call, so a caller may add to one hook's result without touching
	/// another's.
	/// </summary>
	private static List<BoardOperationVO> None()
	{
		return new List<BoardOperationVO>();
	}

	public List<BoardOperationVO> OnBeatCycleStart(int step, BoardVO boardVo) { return None(); }
	public List<BoardOperationVO> OnBeatCycleEnd(int step, BoardVO boardVo,
		List<BoardOperationVO> operationList) { return None(); }
	public List<BoardOperationVO> OnBeatStepStart(int step, BoardVO boardVo) { return None(); }
	public List<BoardOperationVO> OnBeatStepEnd(int step, BoardVO boardVo) { return None(); }
	public List<BoardOperationVO> OnBeatStepEffectsAdvanced(int step, BoardVO boardVo) { return None(); }
	public List<BoardOperationVO> OnSwitchStarted(int step, BoardPieceVO switchedPiece, BoardPieceVO relatedPiece,
		BoardVO boardVo) { return None(); }
	public List<BoardOperationVO> OnGameStart(int step, BoardVO boardVo) { return None(); }
	public List<BoardOperationVO> OnGameComplete(int step, BoardVO boardVo) { return None(); }

	public List<BoardOperationVO> OnMoveStart<T>(int step, BoardVO boardVo, MoveTypeEnum moveType,
		T movePayload = default(T))
	{
		List<BoardOperationVO> operationList = None();
		if (moveType == MoveTypeEnum.LegalSwitch)
		{
			// The count sent is one more than BoardDataModel.MovesMade; the model is not changed
			// here, and the remaining arguments are fixed at false and zeros.
			operationList.Add(BoardOperationFactory.ProduceSetMovesMadeOperation(step, BoardDataModel.MovesMade + 1,
				false, 0, 0, 0));
		}
		return operationList;
	}

	public List<BoardOperationVO> OnMoveComplete<T>(int step, BoardVO boardVo, MoveTypeEnum moveType,
		T movePayload = default(T))
	{
		List<BoardOperationVO> operationList = None();
		// The null check lets the win happen once: if the goals are met after move 12, move 12
		// sets Win, and every later completed move skips the goal check and adds nothing.
		if (BoardDataModel.CompleteResult == null && GoalCalculator.CheckGoalAchievement(false))
		{
			foreach (AbstractBoardGoalVO goal in BoardGoalDataModel.GetLevelGoals())
			{
				// Every level goal gets a completed operation, whether or not it was met earlier,
				// all at this move's step.
				operationList.Add(BoardOperationFactory.ProduceSetGoalCompletedBoardOperation(step, goal, true));
			}
			BoardDataModel.CompleteResult = FinishLevelTypeEnum.Win;
			CyleNor.Log("Level " + BoardDataModel.SelectedLevel.LevelOrdinal + " complete: goals met after "
				+ BoardDataModel.MovesMade + " of "
				+ BoardDataModel.MovesMax + " moves", LogMessageType.BOARD);
		}
		return operationList;
	}
}
