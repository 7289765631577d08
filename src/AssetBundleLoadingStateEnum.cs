/// <summary>
/// Result states of an asset bundle load, numbered 0 to 2.
/// </summary>
public enum AssetBundleLoadingStateEnum
{
	Failed,
	Succeeded,
	NoSpace
}
