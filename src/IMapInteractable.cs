/// <summary>
/// Declares a single hook for map interaction.
/// </summary>
public interface IMapInteractable
{
	void OnMapInteraction();
}
