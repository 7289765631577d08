using com.elroria.puzzlerone.common.fileLoading.delegates;
using com.elroria.puzzlerone.common.fileLoading.model;
using strange.extensions.signal.impl;

/// <summary>
/// Asks the file loading system for a file (FileRequestCommand), with what to call on its response, its progress and
/// its failure.
/// </summary>
public class FileRequestSignal : Signal<FileRequestVO, FileResponseDelegate, FileProgressDelegate, FileDownloadFailedDelegate>
{
}
