using System;

/// <summary>
/// What a piece removal context is: its key, and whether it comes from a power piece, a match, a combo, a
/// creature or a booster, whether it is an effect, and whether it scores.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class PieceRemoveContextEnumAttr : Attribute
{
	public PieceRemoveContextEnumAttr(string key, bool isPowerPieceEffect, bool isMatch, bool isComboEffect,
		bool isCreatureEffect, bool isBoosterEffect, bool isEffect, bool isScored)
	{
		Key = key;
		IsComboEffect = isComboEffect;
	}

	public string Key { get; private set; }
	public bool IsComboEffect { get; private set; }
}
