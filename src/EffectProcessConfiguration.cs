/// <summary>
/// The settings an effect process is made with.
/// </summary>
public class EffectProcessConfiguration
{
}
