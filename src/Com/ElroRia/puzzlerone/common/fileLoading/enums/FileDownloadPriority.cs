/*
 * Priorities are numbered from 1: Low=1, Medium=2, High=3, so the default zero matches none of
 * them.
 */
namespace com.elroria.puzzlerone.common.fileLoading.enums
{
	public enum FileDownloadPriority
	{
		Low = 1,
		Medium,
		High
	}
}
