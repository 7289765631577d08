/// <summary>
/// Settings of one effect: its id, the name of the effect that runs it, its animation and its sound.
/// </summary>
public class EffectSettingsBase
{
	public string Id { get; set; }
	public string EffectName { get; set; }
	public string AnimationName { get; set; }
	public string ActivationSoundEffectId { get; set; }
}
