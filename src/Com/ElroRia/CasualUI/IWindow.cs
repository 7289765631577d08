/*
 * Contract for a UI window that is set up from a WindowDesc, optionally with an orientation, and
 * can adjust to orientation changes. It can swap its content RectTransform, optionally destroying
 * the old one. It drives its animation through Play and named triggers.
 */
using UnityEngine;

/// <summary>
/// Interface for the base window
/// </summary>
namespace Com.ElroRia.CasualUI
{
	public interface IWindow 
	{
		bool Enable{
			set;
		}

		
		bool IsBlockerEnabled{ get; }
		string Title{ set;}
		IActionButton CloseButton{ get;}
		Vector3 Scale {
			get;
			set;
		}
		
		void Init (WindowDesc descriptor, bool loadContent = true);
		void InitWithOrientation (WindowDesc descriptor, SimpleOrientationEnum orientation, bool loadContent = true);
		void AdjustToOrientation (SimpleOrientationEnum orientation);
		void SetContent (RectTransform contentRectTrans, bool destroyPrevious = false);
		void Play ();
		void SetTrigger (string triggerName);
		void Close ();
		/// <summary>
		/// T is unconstrained, so the caller chooses the action interface to receive, such as
		/// IActionButton or IActionToggle.
		/// </summary>
		T GetAction<T> (string actionName);
		void RecalculateActions ();
	}
}
