/// <summary>
/// The different types of properties you want to change if you access PropertyList.
/// </summary>
public enum PropertyChangeType
{
    /// <summary>
    /// Tells PropertyList which kind of change is being made.
    /// </summary>
    Clear,
    Update,
    Updated,
    Request
}
