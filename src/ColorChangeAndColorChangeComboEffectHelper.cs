/// <summary>
/// Two settings types for a colour-change combo; the first is an EffectSettingsBase with nothing
/// set in its constructor, the second has no base type.
/// </summary>
public class ColorChangeAndColorChangeComboEffectSettings : EffectSettingsBase
{
    public ColorChangeAndColorChangeComboEffectSettings()
    {
    }
}

public class ColorChangePieceAndColorChangePieceComboSettings
{
    public ColorChangePieceAndColorChangePieceComboSettings()
    {
    }
}
