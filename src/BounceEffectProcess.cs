/*
 * Makes pieces upstream of a tile on its gravity line bounce during a board step. The first pass
 * marks bounce transitions on those pieces for the step. The second pass walks the same line
 * again, gathers the run of marked pieces and gives each one to the gravity calculator, which
 * works with the caller's operation list. The parameter object carries the step, position, board
 * and that list.
 */
using System.Collections.Generic;

public class BounceEffectProcess : AbstractEffectProcess
{
    [Inject]
    public IPieceGravityCalculator PieceGravityCalculator
    { get; set; }

    public BounceEffectProcess() : base()
    {
    }

    public override void Init()
    {
    }

    public void BounceUpcomingPieces(BounceUpcomingPiecesParamsVO parameters)
    {
        // Marking must come first, because the collecting loop below stops at the first piece
        // whose bounce transition amount for this step is not positive.
        ApplyBounceTransition(parameters.Step, parameters.Column, parameters.Row, parameters.BoardVo);
        BoardGravityLineVO lineVo = parameters.BoardVo.GravityField.GetGravityLineByAffectedTilePosition(parameters.Column, parameters.Row);
        // The walk starts one index before the tile's own position, so a tile at index 3 starts at
        // 2. A tile on no line gives -1, so the loop never runs and the null lineVo is never read.
        int tileIndex = lineVo != null ? (lineVo.GetTilePositionIndex(parameters.Column, parameters.Row) - 1) : -1;
        List<BoardPieceVO> pieceList = new List<BoardPieceVO>();
        List<int> tileIndexList = new List<int>();
        bool ignoreList = false;
        for (int i = tileIndex; i >= 0; i--)
        {
            BoardGravityNodeVO nodeVo = lineVo.AffectedTilePositionList[i];
            BoardPieceVO pieceVo = parameters.BoardVo.GetPieceAtTile(nodeVo.X, nodeVo.Y);
            if (pieceVo == null)
                continue;
            if (!pieceVo.BalancingPieceVo.AffectedByGravity)
            {
                // A single piece that gravity does not affect cancels the bounce for every piece
                // collected so far, not only the ones past it.
                ignoreList = true;
                break;
            }
            int transitionAmount = pieceVo.ProcessingStateVo.GetBounceTransitionAmount(parameters.Step);
            if (transitionAmount <= 0)
                break;
            pieceList.Add(pieceVo);
            tileIndexList.Add(i);
        }

        if (!ignoreList)
        {
            for (int i = 0; i < pieceList.Count; i++)
            {
                BoardPieceVO pieceVo = pieceList[i];
                // This index is kept in step with pieceList and gives the piece's own position on
                // the line.
                int tileIndex2 = tileIndexList[i];
                PieceGravityCalculator.OnPieceBounced(parameters.Step, parameters.StepPercentDelay, parameters.BoardVo, pieceVo, lineVo, tileIndex2, parameters.OperationList);
            }
        }
    }

    private static void ApplyBounceTransition(int step, int column, int row, BoardVO boardVo)
    {
        BoardGravityLineVO lineVo = boardVo.GravityField.GetGravityLineByAffectedTilePosition(column, row);
        int tileIndex = lineVo != null ? (lineVo.GetTilePositionIndex(column, row) - 1) : -1;
        for (int i = tileIndex; i >= 0; i--)
        {
            BoardGravityNodeVO nodeVo = lineVo.AffectedTilePositionList[i];
            BoardPieceVO pieceVo = boardVo.GetPieceAtTile(nodeVo.X, nodeVo.Y);
            if (pieceVo == null)
            {
                BoardTileVO tileVO = boardVo.GetTileAt(nodeVo.X, nodeVo.Y);
                // An empty tile lets marking go on past it only when large final bomb pieces were
                // destroyed there in this step. A missing tile stops the marking.
                if (tileVO == null || tileVO.ProcessingState.GetDestroyedPiecesAmountByGroup(step, PieceGroupEnum.BombPieceLargeFinal) == 0)
                    break;
                continue;
            }
            pieceVo.ProcessingStateVo.AddBounceTransition(step);
        }
    }

}

public class BounceUpcomingPiecesParamsVO
{
    public int Step
    { get; set; }

    public float StepPercentDelay
    { get; set; }

    public int Column
    { get; set; }

    public int Row
    { get; set; }

    public BoardVO BoardVo
    { get; set; }

    public List<BoardOperationVO> OperationList
    { get; set; }

    public BounceUpcomingPiecesParamsVO()
    {
    }
}
