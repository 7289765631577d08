namespace Com.ElroRia.CasualUI {
	/// <summary>
	/// Close button wrapper that exposes its action and can follow the window's orientation.
	/// </summary>
	public interface ICloseButton {
		IActionButton Action { get; }

		void AdjustToOrientation (SimpleOrientationEnum orientation);
	}

	/// <summary>
	/// Sound names that play when a window opens and when it closes.
	/// </summary>
	public interface IUIPropertiesVO {
		/// <summary>
		/// Gets the open sound.
		/// </summary>
		/// <value>The open sound.</value>
		string OpenSound { get; }

		/// <summary>
		/// Gets the close sound.
		/// </summary>
		/// <value>The close sound.</value>
		string CloseSound { get; }
	}
}
