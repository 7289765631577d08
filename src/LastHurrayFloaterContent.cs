using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;
using TMPro;
using UnityEngine;

/// <summary>
/// The content of a floater: it shows the text of its FloaterVO for the floater's duration, then closes its
/// window and calls the floater's OnClose.
/// </summary>
public class LastHurrayFloaterContent : View, IWindowListener
{
	[SerializeField]
	private TextMeshProUGUI _text;

	private FloaterVO _floater;
	private string _dialogName;
	private float _shownTime;

	public void OnAttachToWindow(IWindow window)
	{
		_dialogName = ((Component) window).name;
		_floater = CasualUIManager.Instance.GetProperties<FloaterVO>(_dialogName);
		_text.text = _floater.text;
	}

	private void Update()
	{
		if (_floater == null)
		{
			return;
		}
		_shownTime += Time.deltaTime;
		if (_shownTime >= _floater.duration)
		{
			FloaterVO floater = _floater;
			_floater = null;
			CasualUIManager.Instance.DestroyWindow(_dialogName);
			if (floater.OnClose != null)
			{
				floater.OnClose();
			}
		}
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
