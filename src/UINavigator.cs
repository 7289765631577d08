using React;
using Com.ElroRia.CasualUI;
using UnityEngine;

/// <summary>
/// The auto-test's dialog moves, a component on the reactor's object: closes an open dialog through the UI manager.
/// </summary>
public class UINavigator : MonoBehaviour, IUINavigator
{
	public void CloseDialog(string dialogName)
	{
		CasualUIManager.Instance.DestroyWindow(dialogName);
	}
}
