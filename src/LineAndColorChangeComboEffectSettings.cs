/// <summary>
/// Settings for the line-and-colour-change combo, setting only its effect name.
/// </summary>
public class LineAndColorChangeComboEffectSettings : EffectSettingsBase
{
    public LineAndColorChangeComboEffectSettings()
    {
        EffectName = "linePieceAndColorChangeComboEffect";
    }
}
