/*
 * Callback signature that delivers a completed file response value object.
 */
using com.elroria.puzzlerone.common.fileLoading.model;

namespace com.elroria.puzzlerone.common.fileLoading.delegates
{
	public delegate void FileResponseDelegate(FileResponseVO fileResponseVo);
}
