namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// Interface to listen to all window messages
	/// </summary>
	public interface IWindowListener
	{
		/// <summary>
		/// The event is sent to a listener after the IWindow object reference has been set. The listener can use 
		/// the some methods with received reference to interact with the IWindow object.
		/// </summary>
		/// <param name="window">Window.</param>
		void OnAttachToWindow (IWindow window);
		
		/// <summary>
		/// Determines if the window is visible (show or hide).
		/// </summary>
		/// <param name="visible">If set to <c>true</c> visible.</param>
		void OnWindowVisibilityChanged (bool visible);
		
		/// <summary>
		/// Informs the listeners that the close command of the window has been called.
		/// </summary>
		void OnCloseWindow();
		
		/// <summary>
		/// called by the spine animation at a marked frame on animation time line to release game logic tasks.
		/// </summary>
		/// <param name="eventText">Event text.</param>
		void OnAnimationEvent (string eventText);
	}
}
