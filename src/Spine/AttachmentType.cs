namespace Spine {
/// <summary>Determines the geometry of the triangles used to draw an attachment.</summary>
public enum AttachmentType {
    /// <summary>
    /// Declaration order sets the values, region = 0 to skinnedmesh = 3.
    /// </summary>
    region, boundingbox, mesh, skinnedmesh
}
}
