using System.Linq;
using com.elroria.puzzlerone.board.bootstrap;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

/// <summary>
/// The board scene, started beside the main scene for the level picked on the map.
/// </summary>
public class BoardTests : HostRun
{
    private MVCSContext board;

    private T GetBoard<T>()
    {
        return board.injectionBinder.GetInstance<T>();
    }

    private void StartBoard(int level)
    {
        StartHost(ClosedPort());
        Get<ClientGameStateModel>().SelectedLevel = new LevelMapLevelBalancingVO
        {
            LevelOrdinal = level,
            BalancingLevelVo = new BoardLevelVO("Config/Boards/level_" + level, level, null, 1, level)
        };
        board = (MVCSContext) new GameObject("BoardContext", typeof(BoardBootstrap)).GetComponent<BoardBootstrap>().context;
    }

    [Fact]
    public void TheBoardIsBuiltFromTheLevelsDataWithNoMatchStanding()
    {
        StartBoard(2);
        BoardVO boardVo = GetBoard<BoardDataModel>().BoardVo;

        Assert.Contains("[BOARD] Board of level 2 made from Config/Boards/level_2: 64 tiles, 60 pieces, 4 tile layers, 1 lockers, 1 flags, 20 moves", Log);
        Assert.Equal(20, GetBoard<BoardDataModel>().MovesMax);
        Assert.Null(boardVo.GetPieceAtTile(0, 0));
        Assert.Equal(new[] { 50, 50 }, new[] { boardVo.GetPieceAtTile(3, 3), boardVo.GetPieceAtTile(4, 3) }.Select(piece => piece.BalancingPieceVo.Id));
        Assert.Equal(new[] { 50, 50 }, boardVo.GetPieceAtTile(3, 3).PieceStackState.PieceIdList);
        Assert.Equal(80, boardVo.GetPieceAtTile(1, 1).AttachedLocker.BalancingVo.Id);
        Assert.Equal(PieceFlagEnum.Minimon, boardVo.GetPieceAtTile(6, 1).Flag);
        Assert.Equal(1, boardVo.GetTileAt(2, 6).TileLayer.BalancingTilePropertiesVo.RevealTile.Id);
        Assert.False(boardVo.GetPieceAtTile(3, 3).PlaySpawnAnimation);
        foreach (BoardPieceVO piece in boardVo.PieceList)
        {
            Assert.True(Run(boardVo, piece, 1, 0) + Run(boardVo, piece, -1, 0) < 2, "A row of three at " + piece.Column + "," + piece.Row);
            Assert.True(Run(boardVo, piece, 0, 1) + Run(boardVo, piece, 0, -1) < 2, "A column of three at " + piece.Column + "," + piece.Row);
        }
    }

    private static int Run(BoardVO boardVo, BoardPieceVO piece, int columnStep, int rowStep)
    {
        int count = 0;
        for (BoardPieceVO next = piece; ; count++)
        {
            next = boardVo.GetPieceAtTile(next.Column + columnStep, next.Row + rowStep);
            if (next == null || piece.BalancingPieceVo.Color == PieceColorEnum.None || next.BalancingPieceVo.Color != piece.BalancingPieceVo.Color)
            {
                return count;
            }
        }
    }
}
