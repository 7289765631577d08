namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Interface for the window for container
	/// </summary>
	public interface IWindowContainer
	{
		/// <summary>
		/// Write-only; the container is configured by assigning a descriptor.
		/// </summary>
		WindowDesc	Descriptor { set; }

		bool IsBlockerEnabled{ get; }
	}
}
