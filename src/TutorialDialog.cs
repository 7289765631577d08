using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Content of the three tutorial dialogs: the step's text and the blocker around its cutout. The window's Continue
/// action, which the dialogs with a button or an animation have, is re-dispatched as a signal.
/// </summary>
public class TutorialDialog : View, IWindowListener
{
	public const string ContinueButtonId = "Continue";

	[SerializeField]
	private TextMeshProUGUI _text;
	[SerializeField]
	private Image _blocker;

	private readonly Signal _buttonClickedSignal = new Signal();

	public Signal ButtonClickedSignal
	{
		get { return _buttonClickedSignal; }
	}

	/// <summary>
	/// The name of the window the dialog is in, one of the three kinds.
	/// </summary>
	public string DialogName { get; private set; }

	public void OnAttachToWindow(IWindow window)
	{
		DialogName = ((Component)window).name;
		TutorialDialogVO vo = CasualUIManager.Instance.GetProperties<TutorialDialogVO>(DialogName);
		_text.text = Localize.Text(vo.Text);
		_blocker.enabled = !vo.HideBlocker;
		IActionButton button = window.GetAction<IActionButton>(ContinueButtonId);
		if (button != null) button.Listener = _buttonClickedSignal.Dispatch;
	}

	public void OnWindowVisibilityChanged(bool visible)
	{
	}

	public void OnCloseWindow()
	{
	}

	public void OnAnimationEvent(string eventText)
	{
	}
}
