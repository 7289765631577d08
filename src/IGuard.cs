/// <summary>
/// Declares one approval check that returns a bool.
/// </summary>
public interface IGuard
{
	bool Approve();
}
