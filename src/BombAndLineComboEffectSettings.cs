/// <summary>
/// Settings for the bomb-and-line combo, fixing only the effect name it uses.
/// </summary>
public class BombAndLineComboEffectSettings : EffectSettingsBase
{
	public BombAndLineComboEffectSettings ()
	{
        EffectName = "bombLineComboEffect";
	}
}
