using System.Collections.Generic;

/// <summary>
/// The tutorial parts of the levels, and the step running, if any. Lookups return null for a level without one.
/// </summary>
public class TutorialModel
{
	public TutorialModel()
	{
		Parts = new List<TutorialPartVO>();
	}

	public List<TutorialPartVO> Parts { get; set; }
	public TutorialStepVO ActiveStep { get; set; }

	public TutorialPartVO GetPartByLevelOrdinal(int levelOrdinal)
	{
		return Parts.Find(part => part.LevelOrdinal == levelOrdinal);
	}
}
