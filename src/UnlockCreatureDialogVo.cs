using Com.ElroRia.CasualUI;
using UnityEngine.Events;

/// <summary>
/// Properties of the dialog that shows the creature a level unlocks: what runs when it is closed.
/// </summary>
public class UnlockCreatureDialogVo : IUIPropertiesVO
{
	public UnityAction OnDialogClosed { get; set; }

	public string OpenSound { get; set; }
	public string CloseSound { get; set; }
}
