/// <summary>
/// Compile-time constants for definition config paths, prefab paths under "Board/", effect and
/// entity names, animation names, object pool names and goal icon names, plus one integer. Every
/// member is const, so each caller that is compiled against this class embeds the values. Changing
/// a value therefore only reaches callers that are recompiled. Path values, folder values and bare
/// names are kept as separate, fully written strings rather than built from one another.
/// </summary>
public static class BoardConstants
{
	/// <summary>
	/// Every definition path starts with "Config/Definitions/". The tutorial path is the only one
	/// without the "_definitions" suffix.
	/// </summary>
	public const string PieceDefinitionConfigFile = "Config/Definitions/pieces_definitions";

	public const string GameDefinitionConfigFile = "Config/Definitions/gameplay_definitions";

	public const string CreatureDefinitionConfigFile = "Config/Definitions/creature_definitions";

	public const string CreaturePatternDefinitionConfigFile = "Config/Definitions/creature_pattern_definitions";

	public const string TutorialDefinitionConfigFile = "Config/Definitions/tutorial";

	/// <summary>
	/// Root is the same "Board/" prefix that the prefab paths below write out in full. Editing Root
	/// alone leaves those paths unchanged.
	/// </summary>
	public const string Root = "Board/";

	public const string TeleporterPrefabName = "Board/Teleporter";

	public const string TilePrefabName = "Board/BoardTile";

	public const string TileLockPrefabName = "Board/BoardTileLock";

	public const string TileJamPrefabName = "Board/TileJam";

	public const string TileMolePrefabName = "Board/MoleTile";

	public const string TileLayerPrefabName = "Board/BoardTileLayer";

	public const string TileCloudPrefabName = "Board/BoardTileCloud";

	public const string PiecePrefabName = "Board/BoardPiece";

	public const string MolePiecePrefabName = "Board/mole_minimonster";

	public const string ButterflyPrefabName = "Board/Butterfly";

	public const string CreatureRevealEffectPrefabName = "Board/Effects/CreatureRevealEffect";

	public const string PieceHighlightPrefabName = "Board/PieceHighlight";

	public const string TileHighlightPrefabName = "Board/TileHighlight";

	public const string ScoreFloaterPrefabName = "Board/ScoreFloater";

	/// <summary>
	/// Folder values end in a slash, so a name joined onto one forms a path without adding a
	/// separator.
	/// </summary>
	public const string BoardPieceSkeletonFolder = "Board/Skeletons/Pieces/";

	/// <summary>
	/// The creature folder sits outside "Board/", unlike the other folders in this class.
	/// </summary>
	public const string BoardCreatureFolder = "Creatures/";

	public const string BoardEffectFolder = "Board/Effects/";

	/// <summary>
	/// Entity names from here on carry no folder. Their style mixes PascalCase and snake_case, so
	/// copy each value's exact spelling and casing.
	/// </summary>
	public const string BorderHighlightEntityName = "BorderHighlight";

	public const string PatternHighlightEntityName = "PatternHighlight";

	public const string PowerPieceHighlightEntityName = "PowerPieceHighlight";

	public const string ColorChangeEffectEntityName = "ColorChangeEffect";

	public const string ColorRemovalEffectEntityName = "ColorRemovalEffect";

	public const string ComboBombLineEntityName = "combo_bomb_line";

	public const string CrossLineComboEntityName = "cross_line_combo";

	public const string ColorRemoveComboEntityName = "colour_remove_combo";

	public const string JuiceCollectEffectEntityName = "JuiceCollectEffect";

	public const string LastHurrayStarsEffectEntityName = "LastHurrayStarsEffect";

	public const string MatchGlowEntityName = "MatchGlow";

	public const string TargetPieceFlyingEntityName = "TargetPieceFlying";

	public const string LastHurrayPowerpiece = "last_hurray_powerpiece";

	public const string CreatureEvolveEntityName = "CreatureEvolveEffect";

	/// <summary>
	/// Booster effect paths sit under "Boosters/" rather than under Root.
	/// </summary>
	public const string BoosterEffectHammer = "Boosters/BoosterHammer";

	public const string BoosterEffectTornado = "Boosters/BoosterTornado";

	public const string BoosterEffectColoreater = "Boosters/BoosterColoreater";

	public const string CreatureSelectionPrefix = "creature-";

	/// <summary>
	/// Animation names mix lowercase values ("idle", "remove") with capitalised ones ("Move",
	/// "Shake"). Keep each value's casing exactly as written.
	/// </summary>
	public const string BoardPieceIdleAnimation = "idle";

	public const string BoardPieceRemoveAnimation = "remove";

	public const string BoardPieceSpawnAnimation = "spawn";

	public const string BoardPieceMoveAnimation = "Move";

	public const string BoardPieceTargertingPieceStartAnimation = "start";

	public const string BoardPieceTargertingPieceMoveAnimation = "fly";

	public const string BoardPieceShakeAnimation = "Shake";

	public const string BoardPieceShakeStrongAnimation = "ShakeStrong";

	/// <summary>
	/// This is the only integer constant in the class. Like the strings, it is inlined into each
	/// compiled caller.
	/// </summary>
	public const int BoardViewportSize = 9;

	/// <summary>
	/// Pool identifiers are plain names with no folder prefix.
	/// </summary>
	public const string BoardPiecePool = "BoardPiecePool";

	public const string BoardTilePool = "BoardTilePool";

	public const string BoardPieceScorePool = "BoardPieceScorePool";

	/// <summary>
	/// The goal icon names below carry no folder. This folder value ends with a slash, so joining
	/// the two gives a path.
	/// </summary>
	public const string GoalsFolder = "Board/UI/Goals/";

	public const string GoalTutorial = "icon_goal_mobil_tutorial";

	public const string GoalReveal = "icon_goal_mobil_reveal";

	public const string GoalJam = "icon_goal_mobil_jam";

	public const string GoalMinimonsterCollectAttached = "icon_goal_mobil_minimonster_collect_attached";

	/// <summary>
	/// Unlike its neighbours, this value and GoalPiece end in an underscore, so they are incomplete
	/// names when used on their own.
	/// </summary>
	public const string GoalMinimonsterCollectStack = "icon_goal_mobil_minimonster_collect_";

	public const string GoalMinimonsterFind = "icon_goal_mobil_minimonster_find";

	public const string GoalMinimonsterMoley = "icon_goal_mobil_minimonster_moley";

	public const string GoalPiece = "icon_goal_piece_";
}
