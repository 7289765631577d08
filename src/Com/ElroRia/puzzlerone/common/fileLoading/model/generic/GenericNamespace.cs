namespace com.elroria.puzzlerone.common.fileLoading.model.generic
{
	/// <summary>
	/// The usings of MapView and MapViewMediator name this namespace; they use none of its types.
	/// </summary>
	internal static class GenericNamespace
	{
	}
}
