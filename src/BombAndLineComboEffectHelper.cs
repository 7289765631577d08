/*
 * Plays a bomb-and-line combo as a timed series of board operations. Start marks the helper as
 * asynchronous, fetches a shared common effect process and records the switched piece, whose tile
 * is the centre of every later effect. Each Advance call returns a new operation list and moves an
 * internal counter one step on. When the counter matches a fixed count derived from seconds, it
 * runs a phase: merge the combo pieces and neighbours into the centre, then remove them and queue
 * the animation, then clear three lines along one axis, then three across it. The last phase sets
 * IsAsyncHandlingComplete.
 */
using System.Collections.Generic;

public class BombAndLineComboEffectHelper : PieceEffectHelperBase
{
    private BoardPieceVO _switchedPiece;
    private BombAndLineComboEffectSettings _bombLineEffectSettings;

    private int _comboStep;

    private CommonEffectProcess _commonEffectProcess;

    public BombAndLineComboEffectHelper()
    {
    }

    public override void Start()
    {
        base.Start();

        // Goes with IsAsyncHandlingComplete, which only the last phase of Advance sets.
        IsAsync = true;

        SetupComboParameters();
        // Every phase reads _switchedPiece's column and row, so it must be set here before the
        // first Advance call.
        ParsePieces();
    }

    private void SetupComboParameters()
    {
        _comboStep = 0;
        // The `as` cast yields null when the settings are of another type.
        _bombLineEffectSettings = EffectSettings as BombAndLineComboEffectSettings;
        // One common process instance is shared by the merge, group registration and combo-removal
        // steps.
        _commonEffectProcess = EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.Common) as CommonEffectProcess;
    }

    public override List<BoardOperationVO> Advance(int step)
    {
        List<BoardOperationVO> boardOperationList = new List<BoardOperationVO>();

        // The branches are an else-if chain on exact counts, so if two thresholds convert to the
        // same step count, only the earlier phase runs.
        if (_comboStep == 0)
        {
            // Three seconds of steps is added to the current step to set how long the tiles the
            // merged pieces vacate stay locked against incoming pieces.
            var mergeDelay = BoardAnimationConstants.TimeToSteps(3f);
            MergeSurroundingPieces(step, boardOperationList, mergeDelay);
            ProcessActivationSoundEffect(step, boardOperationList);
        }
        else if (_comboStep == BoardAnimationConstants.TimeToSteps(0.25f))
        {
            RemoveComboPieces(step, boardOperationList);
            // A horizontal swap (same row) passes true, matching the next phase, which clears rows
            // first for that swap.
            CreateBombLineEffectAnimation(step, boardOperationList, !IsVerticalSwap());
        }
        else if (_comboStep == BoardAnimationConstants.TimeToSteps(0.75f))
        {
            var delay = BoardAnimationConstants.TimeToStepPercent(0.1f);

            // A vertical swap clears columns here and rows at the last phase; a horizontal swap
            // does the reverse, so both sets of three lines are cleared either way.
            if (IsVerticalSwap())
            {
                RemoveColumns(step, boardOperationList, delay);
            }
            else
            {
                RemoveRows(step, boardOperationList, delay);
            }
        }
        else if (_comboStep == BoardAnimationConstants.TimeToSteps(1.7f))
        {
            var delay = BoardAnimationConstants.TimeToStepPercent(0.9f);
            if (IsVerticalSwap())
            {
                RemoveRows(step, boardOperationList, delay);
            }
            else
            {
                RemoveColumns(step, boardOperationList, delay);
            }

            IsAsyncHandlingComplete = true;
        }

        // The counter moves on every call, so phases are keyed by how many times Advance has run,
        // not by the step value passed in.
        _comboStep++;
        return boardOperationList;
    }

    private void RemoveRows(int step, List<BoardOperationVO> boardOperationList, float stepPercentDelay = 0)
    {
        // Clears the rows just above, on and below the centre, each starting from the centre
        // column.
        CreateRemoveRowEffect(step, boardOperationList, _switchedPiece.Column, _switchedPiece.Row - 1, stepPercentDelay);
        CreateRemoveRowEffect(step, boardOperationList, _switchedPiece.Column, _switchedPiece.Row, stepPercentDelay);
        CreateRemoveRowEffect(step, boardOperationList, _switchedPiece.Column, _switchedPiece.Row + 1, stepPercentDelay);
    }

    private void RemoveColumns(int step, List<BoardOperationVO> boardOperationList, float stepPercentDelay = 0)
    {
        // Clears the columns left of, on and right of the centre, each starting from the centre
        // row.
        CreateRemoveColumnEffect(step, boardOperationList, _switchedPiece.Column - 1, _switchedPiece.Row, stepPercentDelay);
        CreateRemoveColumnEffect(step, boardOperationList, _switchedPiece.Column, _switchedPiece.Row, stepPercentDelay);
        CreateRemoveColumnEffect(step, boardOperationList, _switchedPiece.Column + 1, _switchedPiece.Row, stepPercentDelay);
    }

    void MergeSurroundingPieces(int step, List<BoardOperationVO> boardOperationList, int lockStepsAmount = 0)
    {
        // The HasPiece check skips a piece that is missing or has already left the board, so it is
        // not removed or announced twice.
        if (null != PieceVO && BoardVo.HasPiece(PieceVO))
        {
            BoardVo.RemovePiece(PieceVO);
            boardOperationList.Add(BoardOperationFactory.ProducePieceVanishedInMergeOperation(step, PieceVO.Name, PieceVO.Column, PieceVO.Row, _switchedPiece.Column, _switchedPiece.Row));
            _commonEffectProcess.LockMovementForUpcomingPieces(BoardVo, PieceVO.Column, PieceVO.Row, step + lockStepsAmount, 1, true);
        }

        if (null != PieceVO2 && BoardVo.HasPiece(PieceVO2))
        {
            BoardVo.RemovePiece(PieceVO2);
            boardOperationList.Add(BoardOperationFactory.ProducePieceVanishedInMergeOperation(step, PieceVO2.Name, PieceVO2.Column, PieceVO2.Row, _switchedPiece.Column, _switchedPiece.Row));
            _commonEffectProcess.LockMovementForUpcomingPieces(BoardVo, PieceVO2.Column, PieceVO2.Row, step + lockStepsAmount, 1, true);
        }

        // Neighbours are gathered only after both combo pieces have been taken off the board.
        List<BoardPieceVO> surroundingPieceList = GetSurroundingPieces(step, _switchedPiece, BoardDataModel.BoardVo);
        List<BoardPieceVO> activationPieceList = new List<BoardPieceVO>() { PieceVO, PieceVO2 };
        var destructionParamsVO = new PieceGroupDestructionParamsVO();
        PieceEffectPayloadVO payload;
        var scrollRectangle = BoardVo.ScrollRectangle;
        List<BoardOperationVO> destructionOperationList = new List<BoardOperationVO>();
        for (int surroundingPieceIndex = 0; surroundingPieceIndex < surroundingPieceList.Count; ++surroundingPieceIndex)
        {
            BoardPieceVO surroundingPiece = surroundingPieceList[surroundingPieceIndex];
            // A neighbour is affected only if it is destructible, not a blocker, inside the scroll
            // rectangle and able to take effects at this step.
            if (surroundingPiece.BalancingPieceVo.Destructible &&
                // NOTE: Mergeing into a close puzzle piece can cause an issue with that type of piece
                !BoardPieceHelper.IsBlockerPiece(surroundingPiece) && scrollRectangle.Contains(surroundingPiece.Column, surroundingPiece.Row) &&
                surroundingPiece.IsEffectEnable(step))
            {
                var pieceSelection = new PieceSelectionVO(surroundingPiece, PieceRemoveContextEnum.BombHorizontalLinePieceCombo, step, 0, activationPieceList);
                // The selection is registered before the destruction call for this neighbour.
                BoardVo.ProcessingStateVo.AddPieceSelection(pieceSelection);
                // The shared list is cleared for each neighbour, so only that neighbour's
                // operations are appended when it does not merge.
                destructionOperationList.Clear();
                payload = new PieceEffectPayloadVO(PieceRemoveContextEnum.BombHorizontalLinePieceCombo, PieceVO, 0f);
                // destructionParamsVO gathers results across all neighbours and is registered
                // once, after the loop.
                bool merged = _commonEffectProcess.OnPieceAffectedByDestruction(step, BoardVo, surroundingPiece, payload, destructionParamsVO, destructionOperationList, lockStepsAmount, false);

                // A merged neighbour yields one vanish-into-centre operation and its destruction
                // operations are dropped; otherwise those operations are kept.
                if (merged)
                {
                    boardOperationList.Add(BoardOperationFactory.ProducePieceVanishedInMergeOperation(step, surroundingPiece.Name, surroundingPieceList[surroundingPieceIndex].Column, surroundingPieceList[surroundingPieceIndex].Row, _switchedPiece.Column, _switchedPiece.Row));
                }
                else
                {
                    boardOperationList.AddRange(destructionOperationList);
                }
            }
        }

        // Called once for the whole group, after every neighbour has been handled.
        _commonEffectProcess.RegisterPieceGroupDestruction(step, BoardVo, PieceRemoveContextEnum.BombHorizontalLinePieceCombo, BoardVo.ProcessingStateVo.CascadeCount, destructionParamsVO, activationPieceList, null, false);
    }

    void RemoveComboPieces(int step, List<BoardOperationVO> boardOperationList)
    {
        _commonEffectProcess.RemovePiecesShapedCombo(step, BoardVo, PieceVO, PieceVO2, "bombLineComboEffect", boardOperationList, 3, 1, 0f);
    }

    void CreateBombLineEffectAnimation(int step, List<BoardOperationVO> boardOperationList, bool removeRowFirst)
    {
        // The step plus a fractional offset is split into a whole step and a fraction, e.g. step
        // 10 with an offset of 1.25 gives step 11 and 0.25.
        var animationStep = step + BoardOperationConstants.BombPieceLinePieceComboAnimationStepPercentOffset;
        var currentStep = UnityEngine.Mathf.FloorToInt(animationStep);
        var stepPercent = animationStep - currentStep;
        BoardOperationVO boardOperationVo = BoardOperationFactory.ProduceBombLineAnimationEffectOperation(currentStep, _switchedPiece.Column, _switchedPiece.Row, EffectSettings.AnimationName, GetBombPieceColor(), removeRowFirst, stepPercent);
        boardOperationList.Add(boardOperationVo);
    }

    void CreateRemoveRowEffect(int step, List<BoardOperationVO> boardOperationList, int column, int row, float stepPercentDelay = 0)
    {
        // A fresh line-removal process is built for each line, carrying both combo pieces and the
        // start delay.
        var lineProcessConfiguration = RemoveLineEffectProcessConfigurationFactory.ProduceForLineAndBombCombo(column, row, 5, EffectSettings, PieceVO, PieceVO2, stepPercentDelay);
        var removeLineProcess = EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.LineRemoval, lineProcessConfiguration) as RemoveLineEffectProcess;
        removeLineProcess.RemoveRow(step, boardOperationList, BoardVo, true);
    }

    void CreateRemoveColumnEffect(int step, List<BoardOperationVO> boardOperationList, int column, int row, float stepPercentDelay = 0)
    {
        var lineProcessConfiguration = RemoveLineEffectProcessConfigurationFactory.ProduceForLineAndBombCombo(column, row, 1, EffectSettings, PieceVO, PieceVO2, stepPercentDelay);
        var removeLineProcess = EffectCalculator.ProduceEffectProcess(EffectProcessTypeEnum.LineRemoval, lineProcessConfiguration) as RemoveLineEffectProcess;
        removeLineProcess.RemoveColumn(step, boardOperationList, BoardVo, true);
    }

    void ProcessActivationSoundEffect(int step, List<BoardOperationVO> operationList)
    {
        // No sound operation is added when the settings have no activation sound id.
        if (EffectSettings.ActivationSoundEffectId != null)
        {
            BoardOperationVO boardOperationVo = BoardOperationFactory.ProducePlayAudioBoardOperation(step, EffectSettings.ActivationSoundEffectId, 0f, 0f);
            operationList.Add(boardOperationVo);
        }
    }

    void ParsePieces()
    {
        _switchedPiece = GetSwitchedPiece();
    }

    private string GetBombPieceSkin()
    {
        // Returns PieceVO's skin when it is the bomb, otherwise PieceVO2's without checking that
        // one.
        if (PieceVO.BalancingPieceVo.PowerPieceType == PowerPieceTypeEnum.Bomb)
        {
            return PieceVO.BalancingPieceVo.Skin;
        }

        return PieceVO2.BalancingPieceVo.Skin;
    }

    private PieceColorEnum GetBombPieceColor()
    {
        // The colour is taken from whichever piece is the bomb, falling back to PieceVO2; it tints
        // the combo animation.
        if (PieceVO.BalancingPieceVo.PowerPieceType == PowerPieceTypeEnum.Bomb)
        {
            return PieceVO.BalancingPieceVo.Color;
        }

        return PieceVO2.BalancingPieceVo.Color;
    }

    private bool IsVerticalSwap()
    {
        // Pieces on different rows count as vertical, e.g. rows 4 and 5 in column 3; any other row
        // difference gives the same result.
        return !(PieceVO.Row == PieceVO2.Row);
    }

    /// <summary>
    /// Scans the square of side 2 × radius + 1 around the piece, its own tile included, which is 9
    /// tiles at the default radius of 1.
    /// </summary>
    private List<BoardPieceVO> GetSurroundingPieces(int step, BoardPieceVO piece, BoardVO board, int radius = 1)
    {
        var pieceList = new List<BoardPieceVO>();

        var columnIndex = piece.Column;
        var rowIndex = piece.Row;

        for (var currentRowIndex = rowIndex - radius; currentRowIndex <= rowIndex + radius; currentRowIndex++)
        {
            for (var currentColumnIndex = columnIndex - radius; currentColumnIndex <= columnIndex + radius; currentColumnIndex++)
            {
                var piece2 = board.GetPieceAtTile(currentColumnIndex, currentRowIndex);
                // Power pieces are skipped unless they are the one GetRelatedInSwitchPiece
                // returns; empty tiles give null and are skipped.
                if (null != piece2 && (piece2 == GetRelatedInSwitchPiece() || piece2.BalancingPieceVo.PieceType != PieceTypeEnum.PowerPiece))
                {
                    if (piece2.IsEffectEnable(step))
                    {
                        pieceList.Add(piece2);
                    }
                }
            }
        }

        return pieceList;
    }
}
