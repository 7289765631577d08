namespace Spine {
/// <summary>Controls how a texture is sampled when the texels are smaller or larger than the rendered pixels.</summary>
public enum TextureWrap {
    /// <summary>
    /// MirroredRepeat is 0, so it, not ClampToEdge, is the default value.
    /// </summary>
    MirroredRepeat, ClampToEdge, Repeat
}
}
