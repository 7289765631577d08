using System;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Marks an entry of UIDialogEnum as a full dialog (true) or a floater or small overlay (false).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class UIDialogEnumAttr : Attribute
	{
		public UIDialogEnumAttr(bool isDialog)
		{
			IsDialog = isDialog;
		}

		public bool IsDialog { get; private set; }
	}
}
