/// <summary>
/// Model are containers for data. They should not hold behavior that alters the data.
/// Business logic that alters the model are normally stored in extended commands.
/// A model can implement the interface IResetComponent to receive calls from the ResetModelCommand.
/// All implementing models are cleared to default state directly after user logs in to load new data from the server
/// </summary>
public interface IModel
{
	/// <summary>
	/// Sets all model data to initial state. Is necessary when reloading the entire client.
	/// </summary>
	void Reset();
}
