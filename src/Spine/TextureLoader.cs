namespace Spine {
/// <summary>Loads and unloads textures during atlas loading. The format of the texture is up to the implementation.</summary>
public interface TextureLoader {
    void Load (AtlasPage page, string path);
    /// <summary>
    /// The texture arrives as object, so implementations cast it back themselves.
    /// </summary>
    void Unload (object texture);
}
}
