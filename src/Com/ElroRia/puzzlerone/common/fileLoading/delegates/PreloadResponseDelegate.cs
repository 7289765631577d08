/*
 * Parameterless callback signature for preload responses; it carries no result data.
 */
namespace com.elroria.puzzlerone.common.fileLoading.delegates
{
	public delegate void PreloadResponseDelegate();
}
