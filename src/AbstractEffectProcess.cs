/// <summary>
/// A part of the effects' work that several effects share; the effect calculator makes it with its
/// configuration (none by default) and calls Init.
/// </summary>
public abstract class AbstractEffectProcess
{
	public EffectProcessConfiguration Configuration { get; set; }

	public abstract void Init();
}
