/*
 * Toggle action contract with a write-only label, a listener that receives a bool, and a readable,
 * writable IsOn.
 */
using UnityEngine.Events;

namespace Com.ElroRia.CasualUI
{
	public interface IActionToggle : IAction
	{
		string Text {set;}
		UnityAction<bool> Listener { set;}
		bool IsOn { get; set;}
	}
}
