using System.Collections.Generic;

/// <summary>
/// One category of feedback after a switch, with the ids of its messages.
/// </summary>
public class BalancingSwitchFeedbackCategoryVO
{
	public int Id { get; set; }
	public string Name { get; set; }
	public int Priority { get; set; }
	public int Score { get; set; }
	public int Cascades { get; set; }
	public List<int> Messages { get; set; }
	public SwitchFeedbackCategoryTypeEnum Type { get; set; }
}
