/*
 * Checks the board scene as the game builds it for a level, and how it starts play with the
 * player's creatures. StartGame starts the host, waits for the map, owns the creatures by id and
 * preloads the bundles of the same names. LoadBoard then sets the level picked and loads the
 * scene, keeping its context in board for GetBoard. The tests read the board's models, the
 * creature selection panel under BoardContext and the log, and some dispatch the board's signals
 * to drive the selection or a creature's charge. StartGame must run before LoadBoard, and
 * LoadBoard before GetBoard.
 */
using System.Collections.Generic;
using System.Linq;
using BoardBootstrap.UnityHelper;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The board scene, loaded after the map for the level picked there, with the creatures the player owns.
/// </summary>
public class BoardTests : HostRun
{
    /// <summary>
    /// Context of the board scene from the last LoadBoard; null before it.
    /// </summary>
    private MVCSContext board;

    private T GetBoard<T>()
    {
        return board.injectionBinder.GetInstance<T>();
    }

    /// <summary>Starts the game, owns the creatures and preloads their bundles as the map does.</summary>
    private void StartGame(params string[] creatures)
    {
        StartHost(ClosedPort());
        RunUntilMapShown();
        foreach (string id in creatures)
        {
            Get<CreatureInventoryModel>().GetAll().Add(new CreatureVO { BalancingCreature = Get<BalancingCreatureModel>().GetCreatureById(id) });
        }
        // Set only by the preload's callback, so the assertion below proves the preload finished
        // within the two frames.
        bool preloaded = false;
        // Each creature id also serves as its bundle name.
        var preload = new AssetBundlePreloadVO(() => preloaded = true, null) { AssetBundleNames = creatures.ToList() };
        ((AssetBundleModel) Get<IAssetBundleModel>()).PreloadAssets(preload);
        Frames(2);
        Assert.True(preloaded);
    }

    /// <summary>Loads the board scene for the level, as picked on the map.</summary>
    private void LoadBoard(int level)
    {
        // Set as the map sets it on a pick, before LoadScene, because the board scene reads it
        // when it loads.
        Get<ClientGameStateModel>().SelectedLevel = new LevelMapLevelBalancingVO
        {
            LevelOrdinal = level,
            BalancingLevelVo = new BoardLevelVO("Config/Boards/level_" + level, level, null, 1, level)
        };
        SceneManager.LoadScene(SceneLoader.Scene.BOARD.ToString());
        // The scene is given one frame before BoardContext is looked up for its context.
        Frames(1);
        board = (MVCSContext) GameObject.Find("BoardContext").GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context;
    }

    [Fact]
    public void TheBoardIsBuiltFromTheLevelsDataWithNoMatchStanding()
    {
        StartGame("300001");
        LoadBoard(2);
        BoardVO boardVo = GetBoard<BoardDataModel>().BoardVo;

        // One log line sums up the build of level 2 from its config: 64 tiles but 60 pieces, so
        // four tiles hold no piece, (0,0) among them.
        Assert.Contains("[BOARD] Board of level 2 made from Config/Boards/level_2: 64 tiles, 60 pieces, 4 tile layers, 1 lockers, 1 flags, 20 moves", Log);
        Assert.Equal(20, GetBoard<BoardDataModel>().MovesMax);
        Assert.Null(boardVo.GetPieceAtTile(0, 0));
        // The two pieces at (3,3) and (4,3) are id 50, and (3,3) also keeps a stack of two 50s.
        Assert.Equal(new[] { 50, 50 }, new[] { boardVo.GetPieceAtTile(3, 3), boardVo.GetPieceAtTile(4, 3) }.Select(piece => piece.BalancingPieceVo.Id));
        Assert.Equal(new[] { 50, 50 }, boardVo.GetPieceAtTile(3, 3).PieceStackState.PieceIdList);
        Assert.Equal(80, boardVo.GetPieceAtTile(1, 1).AttachedLocker.BalancingVo.Id);
        Assert.Equal(PieceFlagEnum.Minimon, boardVo.GetPieceAtTile(6, 1).Flag);
        Assert.Equal(1, boardVo.GetTileAt(2, 6).TileLayer.BalancingTilePropertiesVo.RevealTile.Id);
        // Placed from the level data, these pieces do not play the spawn animation.
        Assert.False(boardVo.GetPieceAtTile(3, 3).PlaySpawnAnimation);
        // For each piece, its same-coloured neighbours left plus right, and up plus down, must
        // stay below 2. A piece with one alike on each side would make three in a line.
        foreach (BoardPieceVO piece in boardVo.PieceList)
        {
            Assert.True(Run(boardVo, piece, 1, 0) + Run(boardVo, piece, -1, 0) < 2, "A row of three at " + piece.Column + "," + piece.Row);
            Assert.True(Run(boardVo, piece, 0, 1) + Run(boardVo, piece, 0, -1) < 2, "A column of three at " + piece.Column + "," + piece.Row);
        }
    }

    [Fact]
    public void TheFillKeepsToItsLimitsAndACategoryStandsForOnePieceOnTheBoard()
    {
        StartGame("300001");
        LoadBoard(3);
        BoardVO boardVo = GetBoard<BoardDataModel>().BoardVo;

        Assert.Equal(68, boardVo.PieceList.Count);
        Assert.Null(boardVo.GetPieceAtTile(3, 3));
        // The tiles (0,8) and (7,8) get the same balancing piece, a bomb, so the category resolves
        // to one piece for the whole board and not to one per tile.
        Assert.Equal(boardVo.GetPieceAtTile(0, 8).BalancingPieceVo, boardVo.GetPieceAtTile(7, 8).BalancingPieceVo);
        Assert.Equal(PieceGroupEnum.BombPiece, boardVo.GetPieceAtTile(0, 8).BalancingPieceVo.Group);
        Assert.InRange(boardVo.PieceList.Count(piece => piece.Flag == PieceFlagEnum.Minimon), 0, 3);
        Assert.InRange(boardVo.PieceList.Count(piece => piece.AttachedLocker != null), 0, 2);
    }

    /// <summary>
    /// Counts the pieces of the same colour that follow the piece in one direction, stepping by
    /// columnStep and rowStep until a tile has no piece or a different colour. A piece of colour
    /// None always gives 0, so colourless pieces never count as a line. In a row of red, blue,
    /// blue, green, starting at the first blue gives 1 going right and 0 going left.
    /// </summary>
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

    [Fact]
    public void WithOneCreatureOwnedItIsChosenAndTheBoardReadiedWithoutTheSelection()
    {
        // With one creature owned, the board chooses it on load: the selection panel stays
        // inactive, input is on and the loading's custom part is finished.
        StartGame("300001");
        LoadBoard(1);

        Assert.Contains("[CREATURES] Creature chosen: 300001", Log);
        Assert.Contains("[BOARD] Board ready: level 1", Log);
        Assert.Equal("300001", GetBoard<BoardCreatureModel>().SelectedCreature.CreatureVo.BalancingCreature.Id);
        Assert.False(GameObject.Find("BoardContext").transform.Find("CreatureSelection").gameObject.activeSelf);
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);
        Assert.True(SceneLoader.Instance.CustomLoadingFinished);
    }

    [Fact]
    public void WithSeveralCreaturesOwnedTheSelectionListsThemAndTheChoiceIsConfirmed()
    {
        StartGame("300001", "300003");
        // Sets up the player state that the selection list is read from: levels 1 to 11 completed
        // (Range(1, 11) gives ordinals 1 through 11), and 100 star bank XP for the evolution
        // button.
        Get<GameStateModel>().CurrentGameState = new GameState
        {
            CompletedLevels = Enumerable.Range(1, 11).Select(ordinal => new LevelState { Ordinal = ordinal }).ToList()
        };
        Get<GameStateModel>().StarBankAvailableXP = 100;
        LoadBoard(3);
        var previews = new List<string>();
        // Collects preview starts; exactly one is expected after the pick.
        GetBoard<StartBoardPreviewSignal>().AddListener(() => previews.Add("preview"));

        // Recommended and focused: the first the board can use; none confirmed, the selection open, the board waiting.
        var creatures = GetBoard<BoardCreatureModel>();
        Assert.Equal("300001", creatures.FocusedCreature.BalancingCreature.Id);
        Assert.Null(creatures.SelectedCreature);
        Assert.DoesNotContain("Creature chosen", Log);
        Assert.Contains("[BOARD] Board ready: level 3", Log);
        Transform panel = GameObject.Find("BoardContext").transform.Find("CreatureSelection");
        Assert.True(panel.gameObject.activeSelf);
        Assert.False(GetBoard<BoardDataModel>().InteractionEnabled);
        CreatureSelectionViewItem[] items = panel.GetComponentsInChildren<CreatureSelectionViewItem>();
        Assert.Equal(new[] { "Puddle", "Sprout" }, items.Select(item => item.NameSprite.text));
        Assert.Equal(new[] { true, true }, items.Select(item => item.Selectable));
        // Only the first has a next level, whose XP the star bank holds.
        Assert.Equal(new[] { true, false }, items.Select(item => item.EvolutionButton.gameObject.activeSelf));

        // The player picks the second creature: the selection closes, the board takes input and its preview starts.
        GetBoard<FocusCreatureSignal>().Dispatch(items[1].CreatureVo);
        Assert.Equal("300003", creatures.FocusedCreature.BalancingCreature.Id);
        Assert.False(panel.gameObject.activeSelf);
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);
        Assert.Equal(new[] { "preview" }, previews);

        // Confirming is a separate signal from focusing. This dispatch makes the focused creature
        // the selected one and logs the choice.
        GetBoard<ConfirmSelectedCreatureSignal>().Dispatch(creatures.FocusedCreature);
        Assert.Contains("[CREATURES] Creature chosen: 300003", Log);
        Assert.Equal("300003", creatures.SelectedCreature.CreatureVo.BalancingCreature.Id);
    }

    [Fact]
    public void AFullyChargedCreatureIsAnimatedWithTheBackgroundDimmedUnlessATutorialOverlayShows()
    {
        StartGame("300001");
        LoadBoard(1);
        var shown = new List<string>();
        // Each entry records the animation with its creature, or the glow, in call order, so the
        // list also checks that the animation comes before the glow.
        GetBoard<AnimateCreatureSignal>().AddListener((animation, creature) => shown.Add(animation + " " + creature.BalancingCreature.Id));
        GetBoard<ShowBoardBorderGlowSignal>().AddListener(() => shown.Add("glow"));

        GetBoard<CreatureFullyChargedSignal>().Dispatch();
        Assert.Equal(new[] { "FullyCharged 300001", "glow" }, shown);
        Assert.True(BoardBackgroundDimming.Dimmed);

        // The dimming is static state, so it is reset by hand before the second charge.
        BoardBackgroundDimming.SetDimming(false, false);
        GetBoard<TutorialModel>().ActiveStep = new TutorialStepVO { Cutouts = new List<TutorialCutoutVO> { new TutorialCutoutVO() } };
        // With a tutorial step showing one cutout, both signals fire again, adding two more
        // entries, but the background is left undimmed.
        GetBoard<CreatureFullyChargedSignal>().Dispatch();
        Assert.Equal(4, shown.Count);
        Assert.False(BoardBackgroundDimming.Dimmed);
    }

    [Fact]
    public void ALevelWhoseTutorialNamesACreatureIsPlayedWithItWithoutTheSelection()
    {
        StartGame("300001", "300002", "300003");
        // Added to the game's TutorialModel before LoadBoard, so the board finds the part for
        // level 1 when it loads.
        Get<TutorialModel>().Parts.Add(new TutorialPartVO { LevelOrdinal = 1, SelectCreature = "300001" });
        LoadBoard(1);

        // The creature named, at its highest level owned, is the only one listed and is confirmed.
        Assert.Equal("300002", GetBoard<BoardCreatureModel>().SelectedCreature.CreatureVo.BalancingCreature.Id);
        Transform panel = GameObject.Find("BoardContext").transform.Find("CreatureSelection");
        Assert.False(panel.gameObject.activeSelf);
        // Includes inactive items and skips those without a CreatureVo, so only the filled slots
        // are compared.
        Assert.Equal(new[] { "300002" }, panel.GetComponentsInChildren<CreatureSelectionViewItem>(true)
            .Where(item => item.CreatureVo != null).Select(item => item.CreatureVo.BalancingCreature.Id));
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);
    }
}
