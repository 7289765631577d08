/// <summary>
/// The creature recommended for the board in play: the one the level's tutorial names, else the first owned creature
/// the board can use, else the first owned; null with none owned.
/// </summary>
public class RecommendedCreaturesHelper
{
	[Inject]
	public CreatureInventoryModel CreatureInventoryModel { get; set; }

	[Inject]
	public BoardCreatureHelper BoardCreatureHelper { get; set; }

	[Inject]
	public TutorialModel TutorialModel { get; set; }

	[Inject]
	public BoardDataModel BoardDataModel { get; set; }

	public CreatureVO GetCreatureForBoard()
	{
		TutorialPartVO tutorialPartVo = GetTutorialPart(null);
		if (IsCreatureSelectionRestricted(tutorialPartVo))
		{
			return CreatureInventoryModel.GetCreatureMaxLevelById(tutorialPartVo.SelectCreature);
		}
		var creatures = CreatureInventoryModel.GetAll();
		CreatureVO usable = creatures.Find(creature => BoardCreatureHelper.CanUseCreatureAtBoard(creature.BalancingCreature));
		return usable ?? (creatures.Count > 0 ? creatures[0] : null);
	}

	/// <summary>
	/// Restricted when the tutorial part (null: the one of the level in play) names the creature to play with.
	/// </summary>
	public bool IsCreatureSelectionRestricted(TutorialPartVO tutorialPartVo)
	{
		tutorialPartVo = GetTutorialPart(tutorialPartVo);
		return tutorialPartVo != null && tutorialPartVo.SelectCreature != null;
	}

	private TutorialPartVO GetTutorialPart(TutorialPartVO tutorialPartVo)
	{
		return tutorialPartVo ?? TutorialModel.GetPartByLevelOrdinal(BoardDataModel.SelectedLevel.LevelOrdinal);
	}
}
