/// <summary>
/// Contract for objects on the level map that react to a map interaction.
/// </summary>
public interface ILevelMapInteractable
{
	void OnMapInteraction();
}
