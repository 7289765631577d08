/*
 * Counts each removal of a piece under string keys built from an action name and a suffix, in one
 * dictionary that starts empty. OnPieceRemoved picks the actions for a removal, Count increments
 * every key for each of those actions, and the getters read back the same key strings, so a key
 * never counted reads as 0.
 */
using System.Collections.Generic;

/// <summary>
/// What the level in play has collected so far, by action (matched, activated, destroyed, …) and by the piece's
/// id, colour, flag and group, and in total.
/// </summary>
public class BoardCollectionModel
{
	/// <summary>
	/// Keys are the action's enum name alone for totals, or that name followed by "id", "color" or
	/// "group" and the value; "flag" keys carry no action name.
	/// </summary>
	private readonly Dictionary<string, int> _counts = new Dictionary<string, int>();

	/// <summary>
	/// A removed piece: destroyed; matched when a match or merge removed it; activated when a power piece.
	/// </summary>
	public void OnPieceRemoved(BoardPieceVO piece, PieceRemoveContextEnum pieceRemoveContext)
	{
		// Every removal counts as a destroy; the match and activate counts are added to it, so one
		// piece can be counted under all three actions.
		Count(CollectActionEnum.Destroy, piece);
		if (pieceRemoveContext == PieceRemoveContextEnum.Match || pieceRemoveContext == PieceRemoveContextEnum.Merge)
		{
			Count(CollectActionEnum.Match, piece);
		}
		if (piece.BalancingPieceVo.PieceType == PieceTypeEnum.PowerPiece)
		{
			Count(CollectActionEnum.Activate, piece);
		}
	}

	/// <summary>
	/// For a piece with id 5 removed by a match, this is called for Destroy and then Match, so both
	/// "Destroyid5" and "Matchid5" go up by 1.
	/// </summary>
	private void Count(CollectActionEnum action, BoardPieceVO piece)
	{
		foreach (string key in new[] { action + "", action + "id" + piece.BalancingPieceVo.Id, action + "color"
			+ piece.BalancingPieceVo.Color,
			action + "group" + piece.BalancingPieceVo.Group, "flag" + piece.Flag })
		{
			int count;
			// TryGetValue leaves count at 0 for a key not yet present, so the first count stores
			// 1.
			_counts.TryGetValue(key, out count);
			_counts[key] = count + 1;
		}
	}

	private int Get(string key)
	{
		int count;
		// A missing key reads as 0 rather than throwing.
		return _counts.TryGetValue(key, out count) ? count : 0;
	}

	/// <summary>
	/// Each getter must spell its key exactly as Count builds it, since enum values turn into their
	/// names when joined to a string.
	/// </summary>
	public int GetMatchedPiecesTotal() { return Get("Match"); }
	public int GetActivatedPiecesTotal() { return Get("Activate"); }
	public int GetDestroyedPiecesTotal() { return Get("Destroy"); }
	public int GetCombosTotal() { return Get("Combo"); }
	public int GetFoundObjectsTotal() { return Get("Find"); }
	public int GetMatchedPiecesById(int id) { return Get("Matchid" + id); }
	public int GetActivatedPiecesById(int id) { return Get("Activateid" + id); }
	public int GetDestroyedPiecesById(int id) { return Get("Destroyid" + id); }
	/// <summary>
	/// Pair keys join the two values with a comma, in the order given, so (3, 7) and (7, 3) read
	/// different counts.
	/// </summary>
	public int GetCombosById(int id, int id2) { return Get("Comboid" + id + "," + id2); }
	public int GetCollectedPiecesByFlag(PieceFlagEnum flag) { return Get("flag" + flag); }
	public int GetMatchedPiecesByColor(PieceColorEnum color) { return Get("Matchcolor" + color); }
	public int GetActivatedPiecesByColor(PieceColorEnum color) { return Get("Activatecolor" + color); }
	public int GetDestroyedPiecesByColor(PieceColorEnum color) { return Get("Destroycolor" + color); }
	public int GetCombosByColor(PieceColorEnum color, PieceColorEnum color2) { return Get("Combocolor" + color + ","
		+ color2); }
	public int GetActivatedPiecesByGroup(PieceGroupEnum group) { return Get("Activategroup" + group); }
	public int GetCombosByGroup(PieceGroupEnum group, PieceGroupEnum group2) { return Get("Combogroup" + group + ","
		+ group2); }
	public int GetFoundHiddenObjectsById(int id) { return Get("Findid" + id); }
	public int GetFoundHiddenObjectsByType(BoardHiddenObjectTypeEnum type) { return Get("Findtype" + type); }
	public int GetRevealedTileLayerById(int id) { return Get("Revealid" + id); }
}
