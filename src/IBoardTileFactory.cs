/*
 * Declares production of a board's tile list from the board and its settings.
 */
using System.Collections.Generic;

public interface IBoardTileFactory
{
	List<BoardTileVO> ProduceTiles(BoardVO boardVo, BoardSettingsVO boardSettingsVo);
}
