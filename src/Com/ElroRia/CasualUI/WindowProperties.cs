/*
 * Stores, per window name, the request each window was opened with; Add overwrites an entry of the
 * same name, and Remove ignores a name it doesn't hold.
 */
using System.Collections.Generic;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// The OpenDialogVO each open window was opened with, by the window's name.
	/// </summary>
	public class WindowProperties
	{
		private readonly Dictionary<string, OpenDialogVO> _openDialogs = new Dictionary<string, OpenDialogVO>();

		public OpenDialogVO GetOpenDialogVo(string dialogName)
		{
			OpenDialogVO vo;
			return _openDialogs.TryGetValue(dialogName, out vo) ? vo : null;
		}

		public IUIPropertiesVO GetProperties(string dialogName)
		{
			OpenDialogVO vo = GetOpenDialogVo(dialogName);
			// Null both for an unknown name and for a window opened without properties, so a null
			// here doesn't prove the window is closed.
			return vo != null ? vo.Properties : null;
		}

		internal void Add(string dialogName, OpenDialogVO vo)
		{
			_openDialogs[dialogName] = vo;
		}

		internal void Remove(string dialogName)
		{
			_openDialogs.Remove(dialogName);
		}
	}
}
