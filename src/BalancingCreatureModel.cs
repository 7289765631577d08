using System.Collections.Generic;

/// <summary>
/// The balancing of every creature. Lookups return null for an unknown id.
/// </summary>
public class BalancingCreatureModel
{
	public List<BalancingCreatureVO> Creatures { get; set; }

	public BalancingCreatureVO GetCreatureById(string id)
	{
		return Creatures.Find(creature => creature.Id == id);
	}

	/// <summary>
	/// The creature's next evolution level; null for the last.
	/// </summary>
	public BalancingCreatureVO GetNextLevel(BalancingCreatureVO creature)
	{
		return creature.UpgradeId != null ? GetCreatureById(creature.UpgradeId) : null;
	}
}
