using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;

namespace UI.Scripts.Dialogs
{
	/// <summary>
	/// A dialog's content view: when its window closes, OnCloseDialog runs.
	/// </summary>
	public class DialogView : View, IWindowListener
	{
		public virtual void OnCloseDialog()
		{
		}

		public virtual void OnAttachToWindow(IWindow window)
		{
		}

		public virtual void OnWindowVisibilityChanged(bool visible)
		{
		}

		public void OnCloseWindow()
		{
			OnCloseDialog();
		}

		public virtual void OnAnimationEvent(string eventText)
		{
		}
	}
}
