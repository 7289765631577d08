namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Names the dialog to close.
	/// </summary>
	public class CloseDialogVO
	{
		public CloseDialogVO(string dialogName)
		{
			DialogName = dialogName;
		}

		public string DialogName { get; private set; }
	}
}
