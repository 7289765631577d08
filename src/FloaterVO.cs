using Com.ElroRia.CasualUI;
using UnityEngine.Events;

/// <summary>
/// Properties of a floater: its description, its text, how long it shows, and what runs when it closes.
/// </summary>
public class FloaterVO : IUIPropertiesVO
{
	public string descriptionVO;
	public string text;
	public float duration;
	public UnityAction OnClose;

	public string OpenSound { get; set; }
	public string CloseSound { get; set; }
}
