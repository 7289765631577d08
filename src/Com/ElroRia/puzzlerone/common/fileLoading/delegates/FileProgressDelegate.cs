/*
 * Callback signature that reports progress for a named file as a float.
 */
namespace com.elroria.puzzlerone.common.fileLoading.delegates
{
	public delegate void FileProgressDelegate(string filename, float progress);
}
