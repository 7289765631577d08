/// <summary>
/// MainLoop calls are based on this interface -> Two cycles of initialize, update, destroy - by two types of ready callbacks.
/// </summary>
public interface IUpdatable {
	/// <summary>
	/// This method will be call only once on Mainloop, before any other active managers begin their update.
	/// </summary>
	void Initialize();
	/// <summary>
	/// This method will be called each frame, once on all active Mainloop managers.
	/// </summary>
	void Update(float dt);
	/// <summary>
	/// This method will be called only once on Mainloop, before any other active managers begin their destruction.
	/// </summary>
	void Destroy();
}
