using React;
using Com.ElroRia.CasualUI;
using strange.extensions.context.impl;
using UnityEngine;

/// <summary>
/// The auto-test's dialog moves, a component on the reactor's object: closes a dialog as the game does, with the main
/// context's CloseDialogSignal (the UI manager closes its window; the board's creature selection closes on it too).
/// </summary>
public class UINavigator : MonoBehaviour, IUINavigator
{
	public void CloseDialog(string dialogName)
	{
		GameObject mainContext = GameObject.Find("MainContext");
		var context = (MVCSContext)mainContext.GetComponent<com.elroria.puzzlerone.main.bootstrap.MainContextBootstrap>().context;
		context.injectionBinder.GetInstance<CloseDialogSignal>().Dispatch(new CloseDialogVO(dialogName));
	}
}
