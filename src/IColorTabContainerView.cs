/*
 * Declares a tab container whose tabs are keyed by PieceColorEnum: set up by colour, swap two
 * tabs, disable one, or move one to an index.
 */
using strange.extensions.mediation.api;

public interface IColorTabContainerView : IView, ITabContainerView
{
	void SetupWithTabColor(PieceColorEnum color);
	void SwapTabs(PieceColorEnum color1, PieceColorEnum color2);
	void DisableTab(PieceColorEnum color);
	void MoveColorTabToIndex(PieceColorEnum color, int index);
}
