/// <summary>
/// Declares a pair of calls that map and unmap cheats.
/// </summary>
public interface ICheatMapper
{
	void MapCheats();
	void UnmapCheats();
}
