/*
 * Callback signature that reports a failed file request together with its error text.
 */
using com.elroria.puzzlerone.common.fileLoading.model;

namespace com.elroria.puzzlerone.common.fileLoading.delegates
{
    public delegate void FileDownloadFailedDelegate(FileRequestVO request, string error);
}
