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
}
