/// <summary>
/// Tutorial part categories: level tutorials or lives tutorials.
/// </summary>
public enum TutorialPartTypeEnum 
{
	Level,
	Lives
}
