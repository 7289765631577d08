/*
 * Asset categories with implicit values: None is 0, UI is 1, Gameplay is 2.
 */
namespace ElroRia.Hellraiser.FileLoading.Enums
{
    public enum AssetCategorie
    {
        None,
        UI,
        Gameplay   
    }
}
