/*
 * States of a bundle request, published through NotifyStateSignal; Unknown is the zero default.
 */
namespace com.elroria.puzzlerone.common.fileLoading.model.assetbundles
{
	public enum BundlesRequestState
	{
		Unknown,
		Ready,
		ReadyOnCache,
		Downloading,
		Successed,
		Failed,
		NoSpace
	}
}
