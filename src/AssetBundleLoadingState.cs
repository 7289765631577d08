/// <summary>
/// Possible outcomes of loading an asset bundle, including running out of space.
/// </summary>
public enum AssetBundleLoadingState
{
	Failed,
	Succeeded,
	NoSpace
}
