using System.Collections.Generic;
using UnityEngine;
using System.Threading;

public class SwitchPiecesTrigger
{

    private MoveTypeEnum _moveType;
    private bool _moveMade;

    private SwitchMovePayloadVO _switchMovePayload;


    [Inject]
    public BoardDataModel BoardDataModel { get; set; }

    [Inject]
    public BoardCreatureModel BoardCreatureModel { get; set; }

    [Inject]
    public IBeatCalculator BeatCalculator { get; set; }

    [Inject]
    public IBeatProcessCalculator BeatProcessCalculator { get; set; }

    [Inject]
    public IComboTestCalculator ComboTestCalculator { get; set; }

    [Inject]
    public IEffectCalculator EffectCalculator { get; set; }

    [Inject]
    public IMatchTestCalculator MatchTestCalculator { get; set; }

    [Inject]
    public IOperationStepCalculator OperationStepCalculator { get; set; }

    [Inject]
    public IBoardOperationFactory BoardOperationFactory { get; set; }

	[Inject]
	public CalculateSwitchHintSignal CalculateSwitchHintSignal { get; set; }

    [Inject]
    public ConfirmSelectedCreatureSignal SelectCreatureSignal { get; set; }

    [Inject]
    public PlayBoardOperationsSignal PlayBoardOperationsSignal { get; set; }

    [Inject]
    public BoardGoalDataModel BoardGoalDataModel { get; set; }

    /// <summary>
    /// Called when user switches 2 pieces.
    /// </summary>
    public void Execute(SwitchPieceVO switchPieces)
    {
        // The step when the swap begins. Every operation of the switch itself is stamped with it.
        int startStep = OperationStepCalculator.GetCurrentStep();

        // Do nothing if the the dragging happened in the past
        if (startStep > OperationStepCalculator.GetActiveStep())
        {
            return;
        }

        //Do nothing if a booster is active
        if (!BoardDataModel.ActivatedBooster.Equals(BoosterTypeEnum.None))
        {
            return;
        }

        //Do nothing if max move count is reached
        if (BoardDataModel.MovesMade >= BoardDataModel.MovesMax || BoardHelper.isLastHurrayConditionsSatisfied(BoardDataModel, BoardGoalDataModel, BoardCreatureModel))
        {
            return;
        }

        //Make sure the board interaction is disabled
        BoardDataModel.InteractionEnabled = false;

        //Clear the pushed piece
        BoardDataModel.PushedPiece = null;

        //Make sure there are no pieces being focused on
        DeactivateFocusedPiece();

        float timeDiff = OperationStepCalculator.GetTimePassedSinceLastStep();

        // Rewinds the step calculator by the time elapsed since its last step, so the switch step
        // generated next is not pushed later by idle time.
        OperationStepCalculator.Update(-timeDiff, true);


        //Create the step for the siwtch action
        OperationStepCalculator.GenerateStep();

        //Update the pieces
        var pieceA = switchPieces.SwitchedPiece;
        pieceA.SwitchedOnStep = startStep;
        var pieceB = switchPieces.RelatedPiece;
        pieceB.SwitchedOnStep = startStep;

        //Calculate the relocation
        int movedColumns = pieceB.Column - pieceA.Column;
        int movedRows = pieceB.Row - pieceA.Row;

        //Find the direction 
        Vector3 direction = new Vector3(movedColumns, movedRows);

        List<BoardOperationVO> boardOperations = new List<BoardOperationVO>();
        BoardOperationVO boardOperation = null;
        List<BoardOperationVO> beatOperations = null;

        //BEAT: SWITCH STARTED
        beatOperations = BeatProcessCalculator.OnSwitchStarted(startStep, pieceA, pieceB, BoardDataModel.BoardVo);
        boardOperations.AddRange(beatOperations);

        //Prepare switch operation
        boardOperation = BoardOperationFactory.ProduceSetBoardInteractionEnableStateOperation(startStep, false);
        boardOperations.Add(boardOperation);

        boardOperation = BoardOperationFactory.ProducePlayAudioBoardOperation(startStep, "GP_Move", 0.0f, 0);
        boardOperations.Add(boardOperation);

        // The model is swapped before testing so that the combo and match tests see the board
        // after the switch. An invalid move swaps it back further down.
        RelocatePiece(pieceA, movedColumns, movedRows);
        RelocatePiece(pieceB, -movedColumns, -movedRows);

        _moveMade = false;

        ComboTestResult comboTestResult = ComboTestCalculator.TestCombos(pieceA, pieceB);
        // Matches are tested on the step after the switch step, because the switch itself occupies
        // startStep.
        List<MatchTestResultBase> matches = MatchTestCalculator.TestMatchesQuick(BoardDataModel.BoardVo, startStep + 1);

        // When illegal movements are enabled, every swap counts as valid, even without a match or
        // combo.
        bool isMatch = matches.Count > 0 || comboTestResult.ComboFound || BoardHelper.IllegalMovementsEnabled;
        _switchMovePayload = new SwitchMovePayloadVO();
        _switchMovePayload.SwitchDirection = BoardDirectionEnumHelper.GetEnumByVector(direction);
        // Read after relocation, so this is piece A's position after the swap.
        _switchMovePayload.FinalColumn = pieceA.Column;
        _switchMovePayload.FinalRow = pieceA.Row;
        _switchMovePayload.PieceId = pieceA.BalancingPieceVo.Id;
        _switchMovePayload.RelatedPieceId = pieceB.BalancingPieceVo.Id;
        _switchMovePayload.IsCorrespondsToHint = IsSwitchCorrespondsToHint(pieceA, pieceB);

        _moveType = isMatch ? MoveTypeEnum.LegalSwitch : MoveTypeEnum.IllegalSwitch;

        beatOperations = BeatProcessCalculator.OnMoveStart<SwitchMovePayloadVO>(startStep, BoardDataModel.BoardVo, _moveType, _switchMovePayload);
        boardOperations.AddRange(beatOperations);


        //SWITCH
        boardOperation = BoardOperationFactory.ProducePieceSwitchOperation(startStep, pieceA.Name, pieceA.Column, pieceA.Row, pieceB.Column, pieceB.Row, isMatch, true);
        boardOperations.Add(boardOperation);

        boardOperation = BoardOperationFactory.ProducePieceSwitchOperation(startStep, pieceB.Name, pieceB.Column, pieceB.Row, pieceA.Column, pieceA.Row, isMatch, false);
        boardOperations.Add(boardOperation);


        PlayBoardOperationsSignal.Dispatch(boardOperations);
        // The list is reused for the turn operations below, so entries already dispatched must not
        // be sent again.
        boardOperations.Clear();

        //Generate next step for piece reevaluation
        OperationStepCalculator.GenerateStep();


        startStep = OperationStepCalculator.GetCurrentStep();

        if(isMatch)
        {
            // A valid move fixes the creature selection. The focused creature is confirmed only
            // when none is selected yet.
            LockCreatureSelection();

            //Record that a move is made
            BoardDataModel.MovesMade++;
            _moveMade = true;

            //BATTLE PHASE
            boardOperation = BoardOperationFactory.ProduceBoardTurnStartOperation(startStep);
            boardOperations.Add(boardOperation);

            //Find out combos
            if (comboTestResult.ComboFound)
            {
                string comboId = comboTestResult.BalancingComboVO.ActivationEffectId;
                //If you activate distributed combos then remove the if statement 
                if (EffectCalculator.ComboEffectHandlingEnable(comboId))
                {
                    EffectCalculator.StartHandleComboEffect(comboId, BoardDataModel.BoardVo, comboTestResult.Piece1, comboTestResult.Piece2, comboTestResult.SwitchedPieceIsPiece1, comboTestResult.BalancingComboVO);
                }
            }

            
            PlayBoardOperationsSignal.Dispatch(boardOperations);

            // On the threaded path, CalculationThread runs on a pool thread. Its batch callbacks
            // and the final callback also run on that thread.
            if (PuzzlerSettings.UseThreads)
            {
                // The first callback receives each calculated batch. The second runs once
                // CalculateByStep has returned.
                BeatCalculatorThreadInfo beatCalculatorThreadInfo = new BeatCalculatorThreadInfo(this.OnCalculationComplete, OnCalculationsDone);
                ThreadPool.QueueUserWorkItem(new WaitCallback(CalculationThread), beatCalculatorThreadInfo);
            }
            else
            {
                //DO CALCULATIONS
                BeatCalculator.CalculateAsync(OnBeatCalculationsComplete);
            }
        }
		else
		{
            //INVALID MOVE
            startStep += 2;

            //Make sure the operation step calculator has the necessary steps it can use for invalid moves
            while (startStep > OperationStepCalculator.GetCurrentStep())
            {
                OperationStepCalculator.GenerateStep();
            }

            // Undoes the earlier relocation, so the model matches the board from before the swap.
            RelocatePiece(pieceA, -movedColumns, -movedRows);
            RelocatePiece(pieceB, movedColumns, movedRows);

            PlayBoardOperationsSignal.Dispatch(boardOperations);

            AdvanceExecution();
		}

    }

    /// <summary>
    /// Selects the focused card.
    /// Meaning a card that is on the board, will be player's only selection.
    /// </summary>
    private void LockCreatureSelection()
    {
        // An existing selection is kept, and only an empty selection is filled from the focused
        // creature.
        if (BoardCreatureModel.SelectedCreature == null)
        {
            SelectCreatureSignal.Dispatch(BoardCreatureModel.FocusedCreature);
        }
    }

    /// <summary>
    /// Advances the game execution after the end of each board-pass.
    /// </summary>
    private void AdvanceExecution()
    {
        int startStep = OperationStepCalculator.GetCurrentStep();
        List<BoardOperationVO> boardOperations = new List<BoardOperationVO>();

        //BEAT: SWITCH COMPLETE
        List<BoardOperationVO> beatOperations = BeatProcessCalculator.OnMoveComplete<SwitchMovePayloadVO>(startStep, BoardDataModel.BoardVo, _moveType, _switchMovePayload);
        boardOperations.AddRange(beatOperations);

        BoardOperationVO boardOperation;

        // The board becomes interactive again only if moves remain and the last-hurray conditions
        // are not met. Otherwise it stays disabled.
        if (BoardDataModel.MovesMade < BoardDataModel.MovesMax && !BoardHelper.isLastHurrayConditionsSatisfied(BoardDataModel, BoardGoalDataModel, BoardCreatureModel))
        {
            //Re-enable board interactivity
            boardOperation = BoardOperationFactory.ProduceSetBoardInteractionEnableStateOperation(startStep + 1, true);
            boardOperations.Add(boardOperation);
        }

        // A turn-complete operation is produced only when a valid move counted, matching the
        // turn-start operation from Execute.
        if (_moveMade)
        {
            boardOperation = BoardOperationFactory.ProduceBoardTurnCompleteOperation(startStep + 1);
            boardOperations.Add(boardOperation);
        }

        PlayBoardOperationsSignal.Dispatch(boardOperations);

        // A new hint is requested after every swap, whether valid or not.
        CalculateSwitchHintSignal.Dispatch(new SwitchHintSettingsVO(string.Empty));
    }

    private void OnBeatCalculationsComplete(List<BoardOperationVO> operationList)
    {
        PlayBoardOperationsSignal.Dispatch(operationList);
        // The beat calculator may deliver several batches. The move is finished only once it is no
        // longer active, so AdvanceExecution runs only for the last batch.
        if (!BeatCalculator.CalculationActive)
        {
            AdvanceExecution();
        }
    }

    private void RelocatePiece(BoardPieceVO piece, int dColumn, int dRow)
    {
        piece.Column += dColumn;
        piece.Row += dRow;
    }


    /// <summary>
	/// Asserts whether the same pieces are switched as the hint tells
	/// </summary>
	/// <returns><c>true</c>, if switch corresponds to hint was ised, <c>false</c> otherwise.</returns>
	/// <param name="piece1">Piece1.</param>
	/// <param name="piece2">Piece2.</param>
	private bool IsSwitchCorrespondsToHint(BoardPieceVO piece1, BoardPieceVO piece2)
	{
		BoardSwitchHintVO hintVo = BoardDataModel.SwitchHintVo;
		bool isCorrespond = false;

		//check if a hint is available
		if(hintVo != null)
		{
			//check if the hint has a valid match point
			if (hintVo.NeighbourPointToShapeMatch.X > -2) 
			{
				//check if a combo
				if (hintVo.TargetSwitchPosition.X > -2)
				{
					//check piece 1 is piece point to neighbour shape match point
					bool piece1IsTargetPoint = hintVo.NeighbourPointToShapeMatch.X == piece1.Column && hintVo.NeighbourPointToShapeMatch.Y == piece1.Row;

					//check piece 2 is point to switch position
					bool piece2ISTargetPoint = hintVo.TargetSwitchPosition.X == piece2.Column && hintVo.TargetSwitchPosition.Y == piece2.Row;

					//check other way around
					bool piece1IsTargetPoint2 = hintVo.NeighbourPointToShapeMatch.X == piece2.Column && hintVo.NeighbourPointToShapeMatch.Y == piece2.Row;
					bool piece2ISTargetPoint2 = hintVo.TargetSwitchPosition.X == piece1.Column && hintVo.TargetSwitchPosition.Y == piece1.Row;

					// The swap matches the hint in either orientation, regardless of which piece
					// the player dragged.
					isCorrespond = (piece1IsTargetPoint && piece2ISTargetPoint) || (piece1IsTargetPoint2 && piece2ISTargetPoint2);
				}
			}
		}

		return isCorrespond;
	}

    private void DeactivateFocusedPiece()
    {
        if (BoardDataModel.FocusedPiece != null)
        {
            BoardDataModel.FocusedPiece = null;
        }
    }

    private void CalculationThread(object state)
    {
        BeatCalculatorThreadInfo beatCalculatorThreadInfo =  (BeatCalculatorThreadInfo)(state);
        BeatCalculator.CalculateByStep(beatCalculatorThreadInfo.CalculationsCallback);
        beatCalculatorThreadInfo.FinishCalculationsCallback();
    }

    private void OnCalculationComplete(List<BoardOperationVO> operationList)
    {
        PlayBoardOperationsSignal.Dispatch(operationList);
    }

    private void OnCalculationsDone()
    {
        List<BoardOperationVO> operationList = new List<BoardOperationVO>();
        // An empty list is passed so that the shared completion path can decide whether to advance
        // execution.
        this.OnBeatCalculationsComplete(operationList);
    }

}
