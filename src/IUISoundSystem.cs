/// <summary>
/// Plays a UI sound identified by a string id.
/// </summary>
public interface IUISoundSystem
{
    void PlayUISound(string soundId);
}
