using System.Linq;

/// <summary>
/// Description of the cause of the piece removal. This determines how the Kill command will animate the removal of the Piece.
/// </summary>
public enum PieceRemoveContextEnum
{
	/// <summary>
	/// No removal.
	/// </summary>
	None,

	/// <summary>
	/// Regular match. Affects score gain.
	/// </summary>
	[PieceRemoveContextEnumAttr("match", false, true, false, false, false, false, true)]
	Match,

	/// <summary>
	/// Regular merge of power pieces. 
	/// </summary>
	[PieceRemoveContextEnumAttr("merge", false, true, false, false, false, false, true)]
	Merge,

	/// <summary>
	/// Origin piece of a combo that got removed as a part of it.
	/// </summary>
	[PieceRemoveContextEnumAttr("combo_orin", false, false, true, false, false, false, false)]
	ComboOrigin,

	/// <summary>
	/// The trigger piece of a Row Clear effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("remove_row_effect", true, false, false, false, false, true, false)]
	RemoveRowEffect,

	/// <summary>
	/// The trigger piece of a Column Clear effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("remove_column_effect", true, false, false, false, false, true, false)]
	RemoveColumnEffect,

	/// <summary>
	/// Part of a Bomb Clear effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("bomb_effect", true, false, false, false, false, true, false)]
	BombEffect,

	/// <summary>
	/// The target piece of a target clear effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("target_effect", true, false, false, false, false, true, true)]
	TargetEffect,

	/// <summary>
	/// The target piece of the color removal effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("color_removal_piece_effect", false, false, true, false, false, true, true)]
	ColorRemovalEffect,

	/// <summary>
	/// The origin piece of a color removal effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("color_removal_piece_effect_origin", false, false, true, false, false, true, false)]
	ColorRemovalEffectOrigin,

	/// <summary>
	/// The target piece of the color change effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("color_change_effect", false, false, true, false, false, true, false)]
	ColorChangeEffect,

	/// <summary>
	/// The origin piece of the color change effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("color_change_effect_origin", false, false, true, false, false, true, false)]
	ColorChangeEffectOrigin,

	/// <summary>
	/// The piece removal that comes with two power pieces being switched together without any effect.
	/// </summary>
	[PieceRemoveContextEnumAttr("default_combo", false, false, true, false, false, false, false)]
	DefaultComboEffect,

	/// <summary>
	/// The piece removal that comes as a consequence of two line power pieces being switched.
	/// </summary>
	[PieceRemoveContextEnumAttr("line_piece_and_line_piece_combo_effect", false, false, true, false, false, true, false)]
	LinePieceAndLinePieceComboEffect,

	/// <summary>
	/// The piece removal that comes as a consequence of a bomb piece and a line power piece being switched.
	/// </summary>
	[PieceRemoveContextEnumAttr("bomb_horizontal_line_piece", false, false, true, false, false, true, false)]
	BombHorizontalLinePieceCombo,

	/// <summary>
	/// The piece removal that comes as a consequence of two bomb pieces being switched.
	/// </summary>
	[PieceRemoveContextEnumAttr("bomb_piece_and_bomb_piece_combo_effect", false, false, true, false, false, true, false)]
	BombBombComboEffect,

	/// <summary>
	/// The piece removal that comes as a consequence of a targeting piece and a line power piece being switched.
	/// </summary>
	[PieceRemoveContextEnumAttr("targeting_piece_and_line_piece_combo_effect", false, false, true, false, false, true, false)]
	TargetingPieceAndLinePieceComboEffect,

	/// <summary>
	/// The piece removal that comes as a consequence of a targeting piece and a bomb piece being switched.
	/// </summary>
	[PieceRemoveContextEnumAttr("targeting_piece_and_bomb_piece_combo_effect", false, false, true, false, false, true, false)]
	TargetingPieceAndBombPieceComboEffect,

	/// <summary>
	/// Used when a piece is removed because a creature needs it for activating its pattern.
	/// </summary>
	[PieceRemoveContextEnumAttr("creature", false, false, false, true, false, false, true)]
	Creature,

	/// <summary>
	/// Used when the use triggered their last turn of a level. 
	/// Will add a blocker to floating pieces and just remove any other.
	/// </summary>
	[PieceRemoveContextEnumAttr("last_hurray", false, false, false, false, false, false, true)]
	LastHurray,

	/// <summary>
	/// Triggered when MainMiniMonsterPiece has reached an EmptyTile. Instead animated as sinking, because of this.
	/// </summary>
	[PieceRemoveContextEnumAttr("sink", false, false, false, false, false, false, false)]
	Sink,

	/// <summary>
	/// Removed a minimon
	/// </summary>
	[PieceRemoveContextEnumAttr("mini_monster", false, false, false, false, false, true, true)]
	MiniMonster,

	/// <summary>
	/// Boosters are the only values with the fifth flag set.
	/// </summary>
	[PieceRemoveContextEnumAttr("booster_hammer", false, false, false, false, true, true, true)]
	BoosterHammer,

	[PieceRemoveContextEnumAttr("booster_cross", false, false, false, false, true, true, true)]
	BoosterCross,

	/// <summary>
	/// The key spelling must stay as it is to keep the lookup working.
	/// </summary>
	[PieceRemoveContextEnumAttr("booster_coloreater", false, false, false, false, true, true, true)]
	BoosterColorEater,

	/// <summary>
	/// Subtype of Narrate reveal
	/// </summary>
	[PieceRemoveContextEnumAttr("reveal", false, false, false, false, false, false, false)]
	Reveal,
	/// <summary>
	/// Player get one creature charge from matching the creature
	/// </summary>
	[PieceRemoveContextEnumAttr("creature_charge", true, false, false, false, false, true, false)]
	AvatarCharge
}
