/// <summary>
/// Declares a single call that loads cached messages.
/// </summary>
public interface IMessageCenterCache
{
	void LoadCacheMessages();
}
