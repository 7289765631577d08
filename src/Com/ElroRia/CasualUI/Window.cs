using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// The frame around a window's content: title, close button, actions and the blocker of the input below. The
	/// content's IWindowListener components hear when it is attached, shown or hidden, and closed. Until the content
	/// sets another listener, the close button closes the window.
	/// </summary>
	public class Window : MonoBehaviour, IWindow, IWindowContainer
	{
		[SerializeField]
		private TextMeshProUGUI _title;
		[SerializeField]
		private ActionButton _closeButton;
		[SerializeField]
		private RectTransform _contentRoot;
		[SerializeField]
		private RectTransform _actionsRoot;
		[SerializeField]
		private Image _blocker;

		private readonly Dictionary<string, IAction> _actions = new Dictionary<string, IAction>();
		private WindowDesc _descriptor;
		private RectTransform _content;

		protected void Awake()
		{
			_closeButton.Listener = Close;
		}

		public bool Enable
		{
			set
			{
				gameObject.SetActive(value);
				foreach (IWindowListener listener in Listeners())
				{
					listener.OnWindowVisibilityChanged(value);
				}
			}
		}

		public bool IsBlockerEnabled
		{
			get { return _blocker.enabled; }
			internal set { _blocker.enabled = value; }
		}

		public string Title
		{
			set { _title.text = value; }
		}

		public IActionButton CloseButton
		{
			get { return _closeButton; }
		}

		public Vector3 Scale
		{
			get { return transform.localScale; }
			set { transform.localScale = value; }
		}

		public WindowDesc Descriptor
		{
			set { _descriptor = value; }
		}

		/// <summary>
		/// Makes the descriptor's actions first, so that the content finds them when it is attached.
		/// </summary>
		public void Init(WindowDesc descriptor, bool loadContent = true)
		{
			Descriptor = descriptor;
			foreach (ActionDesc action in descriptor.Actions)
			{
				CasualUIManager.Instance.CreateAction(action).transform.SetParent(_actionsRoot, false);
			}
			RecalculateActions();
			if (loadContent)
			{
				GameObject content = (GameObject)Instantiate(Resources.Load(descriptor.PrefabPath));
				SetContent((RectTransform)content.transform, true);
			}
		}

		public void InitWithOrientation(WindowDesc descriptor, SimpleOrientationEnum orientation, bool loadContent = true)
		{
			Init(descriptor, loadContent);
			AdjustToOrientation(orientation);
		}

		public void AdjustToOrientation(SimpleOrientationEnum orientation)
		{
			foreach (IOrientationListener listener in GetComponentsInChildren<IOrientationListener>(true))
			{
				listener.OnOrientationChanged(orientation);
			}
		}

		public void SetContent(RectTransform contentRectTrans, bool destroyPrevious = false)
		{
			if (_content != null && destroyPrevious)
			{
				Destroy(_content.gameObject);
			}
			_content = contentRectTrans;
			_content.SetParent(_contentRoot, false);
			foreach (IWindowListener listener in Listeners())
			{
				listener.OnAttachToWindow(this);
			}
		}

		public void Play()
		{
			Enable = true;
		}

		/// <summary>
		/// No animator plays here: a trigger has nothing to start.
		/// </summary>
		public void SetTrigger(string triggerName)
		{
		}

		public void Close()
		{
			CasualUIManager.Instance.DestroyWindow(name);
		}

		public T GetAction<T>(string actionName)
		{
			IAction action;
			return _actions.TryGetValue(actionName, out action) ? (T)action : default(T);
		}

		public void RecalculateActions()
		{
			_actions.Clear();
			foreach (IAction action in _actionsRoot.GetComponentsInChildren<IAction>(true))
			{
				_actions[((Component)action).name] = action;
			}
		}

		/// <summary>
		/// Tells the content that the window closes; the manager destroys it.
		/// </summary>
		internal void OnClose()
		{
			foreach (IWindowListener listener in Listeners())
			{
				listener.OnCloseWindow();
			}
		}

		private IWindowListener[] Listeners()
		{
			return _content != null ? _content.GetComponentsInChildren<IWindowListener>(true) : new IWindowListener[0];
		}
	}
}
