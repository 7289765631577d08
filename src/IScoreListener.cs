/// <summary>
/// Notified when an unlock score threshold is reached.
/// </summary>
public interface IScoreListener
{
	/// <summary>
	/// Notification callback about about unlock score reached.
	/// </summary>
	void scoreReached(int score);
}
