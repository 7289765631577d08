/*
 * Drives single moves on level 1's board and checks what the board does with them. StartBoard
 * loads the board scene, repaints the pieces from rows of digits and starts collecting every
 * operation batch the board dispatches. Switch hands a switch to SwitchPiecesTrigger, and PlayOut
 * then runs frames until the board's active step has passed the last step collected. The tests
 * read the board's models, the collected operations and the log, and most close with
 * AssertBoardSettled. Every test must call StartBoard first, since board is null until then.
 */
using System.Collections.Generic;
using System.Linq;
using Com.ElroRia.CasualUI;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Moves on the board of level 1 (7 by 7, a goal of 5 red pieces matched), laid out by the test: switches made
/// through SwitchPiecesTrigger, played by the board's time until the board takes input again.
/// </summary>
public class BeatTests : HostRun
{
    /// <summary>No match stands; switching (2,2) and (2,3) makes a row of five 1s; (4,5) and (4,6) a row of three
    /// 4s in row 5 whose fall brings three 3s together in column 6.</summary>
    private static readonly string[] KnownBoard =
    {
        "1234512",
        "3451234",
        "5113451",
        "1121123",
        "4512343",
        "1235244",
        "3451433"
    };

    /// <summary>No match stands and no switch makes one.</summary>
    private static readonly string[] NoMoveBoard =
    {
        "1234512",
        "3451234",
        "5123451",
        "2345123",
        "4512345",
        "1234512",
        "3451234"
    };

    /// <summary>
    /// Context of the loaded board scene, set by StartBoard; GetBoard and BoardVo resolve through
    /// it, so both need StartBoard to have run.
    /// </summary>
    private MVCSContext board;
    /// <summary>
    /// Every operation the board dispatches through PlayBoardOperationsSignal from the end of
    /// StartBoard on, in order and across all moves of a test. Only the last hurray test clears it.
    /// PlayOut reads its highest step, and the tests search it for operation types.
    /// </summary>
    private readonly List<BoardOperationVO> operations = new List<BoardOperationVO>();

    private T GetBoard<T>()
    {
        return board.injectionBinder.GetInstance<T>();
    }

    private BoardVO BoardVo
    {
        get { return GetBoard<BoardDataModel>().BoardVo; }
    }

    /// <summary>Opens level 1 from the map with one creature owned and lays out its pieces, by piece id.</summary>
    private void StartBoard(params string[] rows)
    {
        StartHost(ClosedPort());
        RunUntil("[STARTUP] Scene loaded: MAP");
        // With exactly one creature owned, the board chooses it on load and takes input without
        // the selection (as BoardTests checks), which the moves here rely on; the preload is given
        // two frames to finish.
        Get<CreatureInventoryModel>().GetAll().Add(new CreatureVO { BalancingCreature = Get<BalancingCreatureModel>().GetCreatureById("300001") });
        ((AssetBundleModel) Get<IAssetBundleModel>())
            .PreloadAssets(new AssetBundlePreloadVO(() => { }, null) { AssetBundleNames = new List<string> { "300001" } });
        Frames(2);
        // Set as the map sets it on a pick, before LoadScene, because the board scene reads it
        // when it loads.
        Get<ClientGameStateModel>().SelectedLevel = new LevelMapLevelBalancingVO
        {
            LevelOrdinal = 1,
            BalancingLevelVo = new BoardLevelVO("Config/Boards/level_1", 1, null, 1, 1)
        };
        SceneManager.LoadScene(SceneLoader.Scene.BOARD.ToString());
        Frames(2);
        board = (MVCSContext) GameObject.Find("BoardContext").GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context;
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);
        // Repaints each placed piece by the digit at its tile. The strings are indexed by row,
        // then column, and subtracting '0' turns the character into the piece id, so the '4' at
        // row 6, column 4 of KnownBoard gives id 4. Only the balancing piece changes, not the
        // tile, so there must be a string for every row and each must be as long as the board is
        // wide.
        foreach (BoardPieceVO piece in BoardVo.PieceList)
        {
            piece.BalancingPieceVo = Get<BoardBalancingModel>().GetBalancingPieceById(rows[piece.Row][piece.Column] - '0');
        }
        // Listening only now leaves out whatever the board dispatched while loading, so the list
        // holds only what the tests' own actions cause.
        GetBoard<PlayBoardOperationsSignal>().AddListener(operations.AddRange);
    }

    /// <summary>
    /// Column first, then row, the other way round from the row strings: At(4, 6) is character 4 of
    /// row 6.
    /// </summary>
    private BoardPieceVO At(int column, int row)
    {
        return BoardVo.GetPieceAtTile(column, row);
    }

    /// <summary>Switches the pieces and plays the move out.</summary>
    private void Switch(BoardPieceVO switchedPiece, BoardPieceVO relatedPiece)
    {
        // The trigger takes the move at once: input is blocked before any frame has run, and this
        // also holds for a switch that will be switched back.
        GetBoard<SwitchPiecesTrigger>()
            .Execute(new SwitchPieceVO { SwitchedPiece = switchedPiece, RelatedPiece = relatedPiece });
        Assert.False(GetBoard<BoardDataModel>().InteractionEnabled);
        PlayOut();
    }

    /// <summary>Lets the board's time run until every operation dispatched is played.</summary>
    private void PlayOut()
    {
        // lastStep is read once, from the operations collected so far. Max throws on an empty
        // list, so PlayOut needs at least one operation to have been dispatched.
        IOperationStepCalculator steps = GetBoard<IOperationStepCalculator>();
        int lastStep = operations.Max(operation => operation.Step);
        // Each pass runs one frame with 0.05 as its time argument. The loop ends once the active
        // step is past lastStep, and the cap of 2000 frames fails the test rather than letting it
        // hang.
        for (int frame = 0; steps.GetActiveStep() <= lastStep; frame++)
        {
            Assert.True(frame < 2000, "The move is not played out");
            Frames(1, 0.05f);
        }
    }

    /// <summary>Every tile holds a piece and no match stands.</summary>
    private void AssertBoardSettled()
    {
        // A 7 by 7 board holds 49 pieces. Row * 7 + Column gives each tile its own number from 0
        // to 48 (column 3 of row 2 gives 17), so 49 distinct numbers mean no two pieces share a
        // tile and, with the count, that every tile holds one.
        Assert.Equal(49, BoardVo.PieceList.Count);
        Assert.Equal(49, BoardVo.PieceList.Select(piece => piece.Row * 7 + piece.Column).Distinct().Count());
        Assert.Empty(GetBoard<IMatchTestCalculator>().TestMatches(BoardVo, 0));
    }

    [Fact]
    public void AValidSwitchRemovesTheMatchCascadesRefillsAndHandsControlBack()
    {
        StartBoard(KnownBoard);
        // In row 5 the switch turns column 4 from 2 to 4, making 4 4 4 in columns 4 to 6; the
        // piece leaving (4,6) for (4,5) is one of those matched. Column 6 then reads 2 4 1 3 3, a
        // gap, then 3. The 3s in rows 3 and 4 fall into rows 4 and 5 beside the 3 in row 6, which
        // is the second cascade. The pieces are gathered before the switch because At reads tiles
        // whose pieces change.
        List<BoardPieceVO> matched = new[] { At(4, 6), At(5, 5), At(6, 5) }.ToList();
        List<BoardPieceVO> threes = new[] { At(6, 3), At(6, 4), At(6, 6) }.ToList();

        Switch(At(4, 5), At(4, 6));

        Assert.Equal(1, GetBoard<BoardDataModel>().MovesMade);
        Assert.All(matched.Concat(threes), piece => Assert.False(BoardVo.HasPiece(piece)));
        // At least 2: the first match, then the 3s it brings together.
        Assert.True(BoardVo.ProcessingStateVo.CascadeCount >= 2);
        Assert.Contains(operations, operation => operation.Type == BoardOperationTypeEnum.PieceBounce);
        AssertBoardSettled();
        Assert.Contains("[BOARD] Turn complete: ", Log);
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);
    }

    [Fact]
    public void AnInvalidSwitchIsSwitchedBackAndCostsNoMove()
    {
        StartBoard(KnownBoard);
        // Row 0 reads 1234512, and switching columns 5 and 6 gives 5 2 1 at its end. Neither moved
        // piece then lines up with two alike in its row or column, so the switch is undone.
        BoardPieceVO piece = At(5, 0);
        BoardPieceVO neighbour = At(6, 0);

        Switch(piece, neighbour);

        Assert.Equal(0, GetBoard<BoardDataModel>().MovesMade);
        // The same instances on the same tiles show that the pieces were switched back, not
        // replaced.
        Assert.Same(piece, At(5, 0));
        Assert.Same(neighbour, At(6, 0));
        Assert.Contains("[BOARD] Piece " + piece.Name + " switched to 6, 0 and back", Log);
        Assert.DoesNotContain("Turn complete", Log);
        Assert.DoesNotContain(operations, operation => operation.Type == BoardOperationTypeEnum.PieceRemoved);
    }

    [Fact]
    public void ABombSwitchedWithALinePieceClearsThreeRowsAndThreeColumns()
    {
        StartBoard(KnownBoard);
        BoardPieceVO bomb = At(3, 3);
        BoardPieceVO line = At(4, 3);
        // Ids 31 and 11 are set straight on the pieces, since StartBoard's single digits cannot
        // give them.
        bomb.BalancingPieceVo = Get<BoardBalancingModel>().GetBalancingPieceById(31);
        line.BalancingPieceVo = Get<BoardBalancingModel>().GetBalancingPieceById(11);

        Switch(bomb, line);

        Assert.False(BoardVo.HasPiece(bomb) || BoardVo.HasPiece(line));
        // After the switch the bomb sits in column 4, so the columns expected are 3, 4 and 5. The
        // first three ColumnRemoved operations are sorted because only their set is checked, not
        // their order.
        Assert.Equal(new[] { 3, 4, 5 }, operations.Where(operation => operation.Type == BoardOperationTypeEnum.ColumnRemoved)
            .Take(3).Select(operation => ((ColumnRemovedOperationPayload) operation.OperationPayload).RemovedColumnIndex)
            .OrderBy(column => column));
        Assert.True(operations.Count(operation => operation.Type == BoardOperationTypeEnum.RowRemoved) >= 3);
        Assert.Equal(1, GetBoard<BoardDataModel>().MovesMade);
        AssertBoardSettled();
    }

    [Fact]
    public void ALinePieceInAMatchClearsItsRowAndSetsOffTheColourRemovalPieceOnIt()
    {
        StartBoard(KnownBoard);
        // The piece at (4,6) becomes id 14 before the switch, so it is the one moved into the row
        // of 4s at (4,5).
        At(4, 6).BalancingPieceVo = Get<BoardBalancingModel>().GetBalancingPieceById(14);
        // (0,5) lies in row 5, the row the line piece is expected to clear.
        BoardPieceVO colourRemoval = At(0, 5);
        colourRemoval.BalancingPieceVo = Get<BoardBalancingModel>().GetBalancingPieceById(40);
        // Taken before the switch, leaving out row 5, so the list holds the id 1 pieces that the
        // row clear does not reach.
        List<BoardPieceVO> reds = BoardVo.PieceList.FindAll(piece => piece.Row != 5 && piece.BalancingPieceVo.Id == 1);

        Switch(At(4, 5), At(4, 6));

        Assert.Contains(operations, operation => operation.Type == BoardOperationTypeEnum.RowRemoved);
        Assert.False(BoardVo.HasPiece(colourRemoval));
        Assert.All(reds, piece => Assert.False(BoardVo.HasPiece(piece)));
        AssertBoardSettled();
    }

    [Fact]
    public void TheHintIsTheSwitchThatMakesTheBestMatch()
    {
        StartBoard(KnownBoard);

        board.injectionBinder.GetInstance<CalculateSwitchHintSignal>().Dispatch(new SwitchHintSettingsVO("test"));

        BoardSwitchHintVO hint = GetBoard<BoardDataModel>().SwitchHintVo;
        // The best switch is the one lining up five 1s in row 3: (2,2) is the piece moved and
        // (2,3) is where it goes, the five points are that match, and SpecialHint is set for it. X
        // is the column and Y the row, as At takes them.
        Assert.Equal(new Point(2, 2), hint.NeighbourPointToShapeMatch);
        Assert.Equal(new Point(2, 3), hint.TargetSwitchPosition);
        Assert.Equal(5, hint.MatchPointList.Count);
        Assert.True(hint.SpecialHint);
    }

    [Fact]
    public void ABoardWithNoMoveIsShuffledIntoOneWithAHintAndAMoveCanBeMade()
    {
        StartBoard(NoMoveBoard);
        // Copied before the hint, because the shuffle rearranges these same pieces.
        List<BoardPieceVO> pieces = BoardVo.PieceList.ToList();

        GetBoard<CalculateSwitchHintSignal>().Dispatch(new SwitchHintSettingsVO("test"));

        Assert.Contains("[BOARD] No switch hint", Log);
        Assert.Contains("[BOARD] Board shuffled: ", Log);
        // Sorted by name, the pieces before and after are equal, so the shuffle only moved them.
        Assert.Equal(pieces.OrderBy(piece => piece.Name), BoardVo.PieceList.OrderBy(piece => piece.Name));
        AssertBoardSettled();
        BoardSwitchHintVO hint = GetBoard<BoardDataModel>().SwitchHintVo;
        Assert.Contains(operations, operation => operation.Type == BoardOperationTypeEnum.BoardShuffleStart);
        // The shuffle's own operations are played out first, so that the board takes input again
        // before the hinted switch.
        PlayOut();
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);

        Switch(At(hint.NeighbourPointToShapeMatch.X, hint.NeighbourPointToShapeMatch.Y),
            At(hint.TargetSwitchPosition.X, hint.TargetSwitchPosition.Y));

        Assert.Equal(1, GetBoard<BoardDataModel>().MovesMade);
        AssertBoardSettled();
    }

    [Fact]
    public void TheMoveThatMeetsTheGoalEndsTheLevelAndTheLastHurrayUsesTheMovesLeft()
    {
        StartBoard(KnownBoard);
        Assert.Null(GetBoard<BoardDataModel>().CompleteResult);

        // Switching column 2's pieces in rows 3 and 2 drops the 1 into row 3, which then reads 1 1
        // 1 1 1 2 3. The five 1s merge into id 40 at (2,3), where the moved 1 lands, and the goal
        // of 5 is met on the first of 25 moves.
        Switch(At(2, 3), At(2, 2));

        PieceOperationPayload merged = (PieceOperationPayload) operations.First(operation =>
            operation.Type == BoardOperationTypeEnum.PieceMerged).OperationPayload;
        Assert.Equal(new[] { 40, 2, 3 }, new[] { merged.Piece.BalancingPieceVo.Id, merged.Column, merged.Row });
        Assert.Equal(FinishLevelTypeEnum.Win, GetBoard<BoardDataModel>().CompleteResult);
        Assert.Contains("[BOARD] Level 1 complete: goals met after 1 of 25 moves", Log);
        Assert.True(GetBoard<BoardGoalDataModel>().GetLevelGoals().Single().Completed);
        // Input stays blocked after the win, so no further switch is taken.
        Assert.False(GetBoard<BoardDataModel>().InteractionEnabled);

        // The win floater's close, with moves left
        BoardVo.ProcessingStateVo.LastHurrayApplied = true;
        // Cleared so that the removal count below covers the last hurray only.
        operations.Clear();
        GetBoard<ApplyLastHurraySignal>().Dispatch();
        Assert.True(CasualUIManager.Instance.ExistOpenWindow(UIDialogConstants.LAST_HURRAY_FLOATER));
        // The last hurray plays over frames with 0.05 as their time, capped at 2000, until its
        // finish is logged.
        for (int frame = 0; !Log.Contains("[BOARD] Level 1 finished: Win"); frame++)
        {
            Assert.True(frame < 2000, "The last hurray is not played out");
            Frames(1, 0.05f);
        }

        Assert.False(CasualUIManager.Instance.ExistOpenWindow(UIDialogConstants.LAST_HURRAY_FLOATER));
        // 25 moves minus the 1 made leaves 24. MovesMade then reaches 25, so each move left is
        // counted as used.
        Assert.Contains("[BOARD] Last hurray: 24 moves left turned into line pieces", Log);
        Assert.Equal(25, GetBoard<BoardDataModel>().MovesMade);
        Assert.True(operations.Count(operation => operation.Type == BoardOperationTypeEnum.RowRemoved
            || operation.Type == BoardOperationTypeEnum.ColumnRemoved) >= 7);
        AssertBoardSettled();
    }

    [Fact]
    public void MovesAddedLetTheBoardPlayOnAndCheerTheCreature()
    {
        StartBoard(KnownBoard);
        // Blocked first, so the check below shows that MovesAddedSignal itself reopens input.
        GetBoard<BoardDataModel>().InteractionEnabled = false;
        var animations = new List<CreatureAnimationEnum>();
        GetBoard<AnimateCreatureSignal>().AddListener((animation, creature) => animations.Add(animation));

        GetBoard<MovesAddedSignal>().Dispatch();

        // The limit of 25 grows to 30 with one dispatch.
        Assert.Equal(30, GetBoard<BoardDataModel>().MovesMax);
        Assert.True(GetBoard<BoardDataModel>().InteractionEnabled);
        Assert.Equal(new[] { CreatureAnimationEnum.GoodMove }, animations);
    }
}
