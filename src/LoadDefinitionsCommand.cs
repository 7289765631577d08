/*
 * Fills the injected balancing models at startup. Board definitions are parsed first from a
 * resource path, then the matcher, effect and targeting parsers each receive the board model once
 * those definitions are stored on it, so the order of assignments matters. Game settings are read
 * from the same definitions resource, loaded again as XML, and creatures come from a separate
 * config file. One startup log line then reports the counts.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using UnityEngine;
using System.Xml.Linq;
using com.elroria.cyleNor;

public class LoadDefinitionsCommand : Command
{
    [Inject]
    public BoardBalancingModel BoardBalancingModel { get; set; }

    [Inject]
    public BalancingGameSettingsModel BalancingGameSettingsModel { get; set; }

    [Inject]
    public IBalancingDefinitionsParser BalancingDefinitionsParser { get; set; }

    [Inject]
    public IBalancingMatchesParser BalancingMatchesParser { get; set; }

    [Inject]
    public IBalancingEffectsParser BalancingEffectsParser { get; set; }

    [Inject]
    public IBalancingTargetingParser BalancingTargetingParser { get; set; }

    [Inject]
    public IBalancingGameSettingsParser BalancingGameSettingsParser { get; set; }

    [Inject]
    public BalancingCreatureModel BalancingCreatureModel { get; set; }

    [Inject]
    public IBalancingCreaturesParser BalancingCreaturesParser { get; set; }

    public override void Execute()
    {
        this.BoardBalancingModel.BalancingBoardDefinitions = BalancingDefinitionsParser.Parse("Config/Definitions/gameplay_definitions");
        // These three parsers take the model itself rather than a path; moving them above the
        // previous line would hand them a model whose BalancingBoardDefinitions is not yet set.
        this.BoardBalancingModel.BalancingBoardMatchers = BalancingMatchesParser.Parse(this.BoardBalancingModel);
        this.BoardBalancingModel.BalancingEffectSettings = BalancingEffectsParser.Parse(this.BoardBalancingModel);
        this.BoardBalancingModel.BalancingTargetingSettings = BalancingTargetingParser.Parse(this.BoardBalancingModel);

        // The `as` cast gives null if the resource is missing or is not a TextAsset, and reading
        // `.text` on the next line would then throw.
        TextAsset mytxtData = Resources.Load("Config/Definitions/gameplay_definitions") as TextAsset;
        XDocument gameplaydefDoc = XDocument.Parse(mytxtData.text);
        Dictionary <string,float> gameSettingProperties = BalancingGameSettingsParser.Parse(gameplaydefDoc);
        // The parsed name-to-float map is handed to the settings model, and its Count is logged
        // below.
        BalancingGameSettingsModel.AddProperties(gameSettingProperties);

        BalancingCreatureModel.Creatures = BalancingCreaturesParser.Parse(BoardConstants.CreatureDefinitionConfigFile);

        // The log reads Count on every parsed collection, so a null result from any parser throws
        // here.
        BalancingDefinitionsVO definitions = this.BoardBalancingModel.BalancingBoardDefinitions;
        CyleNor.Log("Gameplay definitions loaded: " + definitions.Pieces.Count + " pieces, " + definitions.Shapes.Count + " shapes, "
            + definitions.Combos.Count + " combos, " + this.BoardBalancingModel.BalancingBoardMatchers.Count + " matchers, "
            + this.BoardBalancingModel.BalancingEffectSettings.Count + " effects, " + this.BoardBalancingModel.BalancingTargetingSettings.Count
            + " target tests, " + gameSettingProperties.Count + " game settings, " + BalancingCreatureModel.Creatures.Count + " creatures",
            LogMessageType.STARTUP);
    }
}
