namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Properties of a dialog that needs no data of its own: only its sounds.
	/// </summary>
	public class GenericUIPropertiesVO : IUIPropertiesVO
	{
		public string OpenSound { get; set; }
		public string CloseSound { get; set; }
	}
}
