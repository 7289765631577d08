/// <summary>
/// Makes the result of the level played on the board, as it ends.
/// </summary>
public class LevelResultVOFactory
{
	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	[Inject]
	public BoardCreatureModel BoardCreatureModel { get; set; }

	[Inject]
	public GameStateModel GameStateModel { get; set; }

	public LevelResultVO GetResultVO(FinishLevelTypeEnum endType)
	{
		int levelOrdinal = BoardDataModel.SelectedLevel.LevelOrdinal;
		BoardCreatureVO creature = BoardCreatureModel.SelectedCreature;
		return new LevelResultVO
		{
			EndType = endType,
			LevelOrdinal = levelOrdinal,
			PreviousScore = GameStateModel.GetScoreForLevel(levelOrdinal),
			CreatureId = creature != null ? creature.CreatureVo.BalancingCreature.Id : null
		};
	}
}
