using com.elroria.cyleNor;

namespace BoardBootstrap.UnityHelper
{
	/// <summary>
	/// Dims the board's background, so that what stands in front of it is in focus.
	/// </summary>
	public static class BoardBackgroundDimming
	{
		public static bool Dimmed { get; private set; }

		public static void SetDimming(bool dimmed, bool animated)
		{
			Dimmed = dimmed;
			CyleNor.Log("Board background " + (dimmed ? "dimmed" : "undimmed"), LogMessageType.BOARD);
		}
	}
}
