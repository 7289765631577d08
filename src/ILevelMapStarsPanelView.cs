/// <summary>
/// Declares a panel that shows the current star count.
/// </summary>
public interface ILevelMapStarsPanelView
{
	void SetCurrentStars(int stars);
}
