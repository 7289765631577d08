/// <summary>
/// An effect started with a payload of its own.
/// </summary>
public abstract class GenericEffectHelperBase : EffectHelperBase
{
	public object Payload { get; set; }
}
