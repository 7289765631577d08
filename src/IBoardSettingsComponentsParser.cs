/*
 * Declares parsers that turn board-settings strings into areas, positions and sub-board lists, and
 * that read tile types, tile properties, pieces and gravity directions from XML elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBoardSettingsComponentsParser
{
	BoardAreaVO ParseBoardAreaVo(String value);
	BoardPositionVO ParseBoardPositionVo(String value);
	List<BoardPositionVO> ParseBoardPositionList(String value);
	/// <summary>
	/// Alongside the raw string, this takes the total board area and a dictionary of sub-board
	/// areas keyed by int.
	/// </summary>
	List<BoardAreaVO> ParseSubBoardList(String subBoardString, BoardAreaVO boardTotalArea, Dictionary<int, BoardAreaVO> subBoardAreas);
	List<int> ReadTileTypes(XElement source);
	List<int> ReadTileProperties(XElement source);
	List<int> ReadPieces(XElement source);
	List<BoardDirectionEnum> ReadGravityDirections(XElement source);
}
