using System.Collections.Generic;

/// <summary>
/// The creatures the player owns.
/// </summary>
public class CreatureInventoryModel
{
	private readonly List<CreatureVO> _creatures = new List<CreatureVO>();

	[Inject]
	public BalancingCreatureModel BalancingCreatureModel { get; set; }

	public List<CreatureVO> GetAll()
	{
		return _creatures;
	}

	/// <summary>
	/// The owned creature of the highest evolution level from the creature of the id on; null when none is owned.
	/// </summary>
	public CreatureVO GetCreatureMaxLevelById(string id)
	{
		CreatureVO result = null;
		for (BalancingCreatureVO level = BalancingCreatureModel.GetCreatureById(id); level != null; level = BalancingCreatureModel.GetNextLevel(level))
		{
			result = _creatures.Find(creature => creature.BalancingCreature.Id == level.Id) ?? result;
		}
		return result;
	}

	/// <summary>
	/// Gives the player the creature that the level unlocks, where it has one and no level of it is owned.
	/// </summary>
	public void AddUnlockedCreature(LevelMapLevelBalancingVO level)
	{
		string creatureId = level.UnlockCreatureId;
		if (!string.IsNullOrEmpty(creatureId) && GetCreatureMaxLevelById(creatureId) == null)
		{
			_creatures.Add(new CreatureVO { BalancingCreature = BalancingCreatureModel.GetCreatureById(creatureId) });
		}
	}
}
