/// <summary>
/// Whether the board in play suits a creature: its abilities need pieces of its color on the board.
/// </summary>
public class BoardCreatureHelper
{
	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	public bool HasBoardTargetsForCreatureAbilities(BalancingCreatureVO balancingCreature)
	{
		return BoardDataModel.BoardVo.PieceList.Exists(piece => piece.BalancingPieceVo.Color == balancingCreature.Color);
	}

	public bool CanUseCreatureAtBoard(BalancingCreatureVO balancingCreature)
	{
		return HasBoardTargetsForCreatureAbilities(balancingCreature);
	}
}
