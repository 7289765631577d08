namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Asks for a dialog by its name, with the properties its content reads; IsModal null leaves the blocking to the
	/// dialog's descriptor.
	/// </summary>
	public class OpenDialogVO
	{
		public OpenDialogVO(string dialogName, IUIPropertiesVO properties = null, bool? isModal = null)
		{
			DialogName = dialogName;
			Properties = properties;
			IsModal = isModal;
		}

		public string DialogName { get; private set; }
		public IUIPropertiesVO Properties { get; private set; }
		public bool? IsModal { get; private set; }
	}
}
