using System.Collections.Generic;

/// <summary>
/// The creatures the player owns.
/// </summary>
public class CreatureInventoryModel
{
	private readonly List<CreatureVO> _creatures = new List<CreatureVO>();

	public List<CreatureVO> GetAll()
	{
		return _creatures;
	}
}
