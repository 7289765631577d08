namespace Spine {
/// <summary>Controls the blend mode being used to render a slot's attachment over the background.</summary>
public enum BlendMode {
    /// <summary>
    /// normal is 0, the default; screen is 3.
    /// </summary>
    normal, additive, multiply, screen
}
}
