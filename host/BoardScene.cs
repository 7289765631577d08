// The board scene's objects, as the host makes them: the main camera, and the root object BoardContext (the board's
// context view) with the creature selection panel under it. The panel's parts are blank objects of the kinds its view
// takes; its items are made from the CreatureSelectionViewItem prefab, kept inactive as the panel's item prefab.
using UnityEngine;

public static class BoardScene
{
    public static void Build()
    {
        new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
        var board = new GameObject("BoardContext", typeof(com.elroria.puzzlerone.board.bootstrap.BoardBootstrap));
        var panel = new GameObject("CreatureSelection");
        panel.SetActive(false);
        panel.transform.SetParent(board.transform);
        var view = panel.AddComponent<CreatureSelectionView>();
        view.TitleText = Part<tk2dTextMesh>(panel, "Title");
        view.ItemMask = Part<MeshRenderer>(panel, "ItemMask").transform;
        view.ItemAnchor = Part<Transform>(panel, "ItemAnchor");
        view.Scrollbar = Part<tk2dSlicedSprite>(panel, "Scrollbar");
        view.UnmaskedRenderers = new MeshRenderer[0];
        var item = (GameObject)Object.Instantiate(Resources.Load("Board/CreatureSelectionViewItem"));
        item.SetActive(false);
        item.transform.SetParent(panel.transform);
        view.ItemPrefab = item.transform;
        panel.SetActive(true);
    }

    private static T Part<T>(GameObject holder, string name) where T : Component
    {
        var part = new GameObject(name);
        part.transform.SetParent(holder.transform);
        return typeof(T) == typeof(Transform) ? (T)(Component)part.transform : part.AddComponent<T>();
    }
}
