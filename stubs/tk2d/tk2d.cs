// Stand-in for 2D Toolkit (tk2d), a renderer no registry serves: the text meshes and sprites the views set. Nothing is
// drawn; a sprite keeps its id, found by name in a collection that gives each name its own id, and its color.
using System.Collections.Generic;
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; }

    public void Commit()
    {
    }
}

[RequireComponent(typeof(MeshRenderer))]
public class tk2dBaseSprite : MonoBehaviour
{
    private static readonly Dictionary<string, int> spriteIds = new Dictionary<string, int>();

    public int spriteId { get; set; }
    public Color color { get; set; } = Color.white;

    public int GetSpriteIdByName(string name)
    {
        int id;
        if (!spriteIds.TryGetValue(name, out id)) spriteIds[name] = id = spriteIds.Count;
        return id;
    }
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
    public Vector2 dimensions { get; set; }
}
