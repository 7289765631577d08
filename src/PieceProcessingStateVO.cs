using System.Collections.Generic;

/// <summary>
/// A piece's state while the beat runs: the steps it is bounced at by pieces landing under it.
/// </summary>
public class PieceProcessingStateVO
{
	private readonly List<int> _bounceSteps = new List<int>();

	public void AddBounceTransition(int step)
	{
		_bounceSteps.Add(step);
	}

	public int GetBounceTransitionAmount(int step)
	{
		return _bounceSteps.FindAll(bounceStep => bounceStep == step).Count;
	}
}
