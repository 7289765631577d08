/*
 * Wraps a Unity Button and its TextMeshPro label for use as a window action. Init names the
 * GameObject after the descriptor, Enable shows or hides the GameObject, and Listener keeps a
 * single click handler at a time.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// A window's button: a new Listener takes the place of the one before.
	/// </summary>
	public class ActionButton : MonoBehaviour, IActionButton
	{
		[SerializeField]
		private Button _button;
		[SerializeField]
		private TextMeshProUGUI _label;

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

		public UnityAction Listener
		{
			set
			{
				// RemoveAllListeners clears only handlers added by code, not ones set in the
				// inspector. Setting Listener to null leaves none from code.
				_button.onClick.RemoveAllListeners();
				if (value != null) _button.onClick.AddListener(value);
			}
		}

		public bool Interactable
		{
			set { _button.interactable = value; }
		}

		public void Invoke()
		{
			// Runs the onClick handlers directly, without a click.
			_button.onClick.Invoke();
		}
	}
}
