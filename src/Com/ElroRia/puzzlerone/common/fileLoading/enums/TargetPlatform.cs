/*
 * Build platforms, numbered 0 to 2, passed in when bundle and manifest paths are resolved.
 */
namespace com.elroria.puzzlerone.common.fileLoading.enums
{
	public enum TargetPlatform
	{
		Standalone,
		Android,
		IOS
	}
}
