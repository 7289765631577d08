/*
 * Button action contract with write-only text, listener and interactable state, plus Invoke to
 * trigger it from code.
 */
using UnityEngine.Events;

namespace Com.ElroRia.CasualUI
{
	public interface IActionButton : IAction
	{
		string Text {set;}
		UnityAction Listener { set;}
		bool Interactable {set;}
		void Invoke ();
	}
}
