/*
 * Checks that a started program holds the gameplay definitions in its balancing models, and that
 * the matches and settings parsers refuse bad XML. The first test reads every model from the
 * injection binder of the context on the object named MainContext, so StartProgram must run before
 * any lookup. The second test builds a model by hand and calls each parser directly, with no
 * program started.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using com.elroria.puzzlerone.main.bootstrap;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

public class DefinitionsTests : GameRun
{
    [Fact]
    public void TheStartLoadsTheGameplayDefinitionsIntoTheModels()
    {
        StartProgram(1);
        var context = (MVCSContext) GameObject.Find("MainContext").GetComponent<MainContextBootstrap>().context;
        var board = context.injectionBinder.GetInstance<BoardBalancingModel>();

        // The whole count line is matched as one exact string, so any change in the number of
        // pieces, shapes, combos, matchers or effects in the definitions fails this assertion.
        Assert.Contains("[STARTUP] Gameplay definitions loaded: 29 pieces, 9 shapes, 1 combos, 9 matchers, 17 effects", Log);
        BalancingPieceVO bomb = board.GetBalancingPieceById(31);
        Assert.Equal(new object[] { PowerPieceTypeEnum.Bomb, PieceGroupEnum.BombPiece, PieceColorEnum.Red, true },
            new object[] { bomb.PowerPieceType, bomb.Group, bomb.Color, bomb.Destructible });
        Assert.True(board.GetBalancingPieceById(50).IsBlockerPiece());
        Assert.False(board.GetBalancingPieceById(50).AffectedByGravity);
        // An id with no piece yields null rather than an exception.
        Assert.Null(board.GetBalancingPieceById(999));
        Assert.Equal(new List<int> { 80, 80 }, board.GetPieceStackConfigurationById(71).PieceIdList);
        Assert.NotNull(board.GetPieceAttachedLockerById(80));

        // The matcher at index 2 has a T shape: (0,0), (1,0) and (2,0) across the top, and (1,1)
        // and (1,2) down from its middle.
        MatchTestBase tMatch = board.BalancingBoardMatchers[2];
        Assert.Equal(new List<Point> { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 1), new Point(1, 2) }, tMatch.Shape.Points);
        Assert.Equal(EffectNameConstants.MergePiecesEffect, board.GetEffectSettingsById(tMatch.ActivationEffectId).EffectName);
        EffectSettingsBase combo = board.GetEffectSettingsById(board.BalancingBoardDefinitions.Combos[0].ActivationEffectId);
        Assert.IsType<BombAndLineComboEffectSettings>(combo);
        Assert.Equal("combo_bomb_line", combo.AnimationName);

        Assert.Equal(5, context.injectionBinder.GetInstance<BalancingGameSettingsModel>().GetIntProperty("special_hint_permanent_usage_max_level", 0));
    }

    [Fact]
    public void AMatchOnAnUnknownShapeAndASettingThatIsNoNumberAreRefused()
    {
        var model = new BoardBalancingModel();
        model.BalancingBoardDefinitions = new BalancingDefinitionsVO
        {
            Source = XElement.Parse("<gameplayDefinitions><matches><match shape='line9' effect='removeMatch'/></matches></gameplayDefinitions>"),
            Shapes = new List<BalancingDefinitionsShapeVO>()
        };
        // With an empty shape list the shape name line9 can't be resolved, and the
        // FormatException's message must name it.
        Assert.Contains("line9", Assert.Throws<FormatException>(() => new BalancingMatchesParser().Parse(model)).Message);

        var settings = XDocument.Parse("<gameplayDefinitions><gameSettings><setting name='moves' value='five'/></gameSettings></gameplayDefinitions>");
        // A setting value that is not a number must also raise FormatException.
        Assert.Throws<FormatException>(() => new BalancingGameSettingsParser().Parse(settings));
    }
}
