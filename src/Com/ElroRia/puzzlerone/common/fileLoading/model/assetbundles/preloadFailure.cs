/*
 * Parameterless callback that PreloadAssets takes for the failure case.
 */
namespace com.elroria.puzzlerone.common.fileLoading.model.assetbundles
{
	public delegate void preloadFailure();
}
