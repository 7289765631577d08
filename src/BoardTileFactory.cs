/*
 * Builds one tile object for each balancing tile entry of the board, in list order. Each tile
 * copies its position and type, and takes its locked and jam-source state from the tile properties
 * at that position.
 */
using System.Collections.Generic;


/// <summary>
/// Produces tiles for a board...
/// </summary>
public class BoardTileFactory : IBoardTileFactory
{

	public BoardTileFactory()
	{
	}

	public List<BoardTileVO> ProduceTiles(BoardVO boardVo, BoardSettingsVO boardSettingsVo)
	{
		List<BoardTileVO> tileList = new List<BoardTileVO>();

		for (int i = 0; i < boardVo.BalancingVo.BalancingTileList.Count; i++)
		{
			BalancingTileVO balTileVo = boardVo.BalancingVo.BalancingTileList[i];

			// The properties can be null for a position. ProduceTile then sets Locked and
			// IsJamSource to false.
			BalancingTilePropertiesVO tileProperties = boardVo.BalancingVo.BoardProperties.GetTilePropertiesAt(balTileVo.Column, balTileVo.Row);

			BoardTileVO tileVo = ProduceTile(balTileVo, tileProperties, boardSettingsVo);


			tileList.Add(tileVo);
		}

		return tileList;
	}


	private BoardTileVO ProduceTile(BalancingTileVO balancingTileVo, BalancingTilePropertiesVO tileProperties, BoardSettingsVO boardSettings)
	{
		// Both the balancing tile and its properties are kept on the tile for later lookups.
		return new BoardTileVO()
		{
			Column = balancingTileVo.Column,
			Row = balancingTileVo.Row,
			TileType = balancingTileVo.TileType,
			BalancingTileVo = balancingTileVo,
			Locked = tileProperties != null && tileProperties.Locked,
			IsJamSource = tileProperties != null && tileProperties.IsJamSource,
			BalancingTilePropertiesVo = tileProperties,
		};
	}
}
