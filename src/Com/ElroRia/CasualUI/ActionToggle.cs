/*
 * Acts as a window's on/off action without a Unity Toggle component. The state lives in a field,
 * and a single listener is told when it changes.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// A window's toggle: the listener hears each change of IsOn.
	/// </summary>
	public class ActionToggle : MonoBehaviour, IActionToggle
	{
		[SerializeField]
		private TextMeshProUGUI _label;

		private UnityAction<bool> _listener;
		private bool _isOn;

		public void Init(ActionDesc descriptor)
		{
			name = descriptor.Name;
		}

		public bool Enable
		{
			get { return gameObject.activeSelf; }
			set { gameObject.SetActive(value); }
		}

		public string Text
		{
			set { _label.text = value; }
		}

		public UnityAction<bool> Listener
		{
			set { _listener = value; }
		}

		public bool IsOn
		{
			get { return _isOn; }
			set
			{
				// Setting the same value does nothing. Since the state starts false, setting false
				// first never calls the listener.
				if (_isOn == value) return;
				_isOn = value;
				// The field is updated before the listener runs, so reading IsOn inside the
				// listener gives the new value.
				if (_listener != null) _listener(value);
			}
		}
	}
}
