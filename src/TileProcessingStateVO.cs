using System.Collections.Generic;

/// <summary>
/// A tile's state while the beat runs: the pieces destroyed on it, by step and group.
/// </summary>
public class TileProcessingStateVO
{
	private readonly List<KeyValuePair<int, PieceGroupEnum>> _destroyedPieces = new List<KeyValuePair<int, PieceGroupEnum>>();

	public void AddDestroyedPiece(int step, PieceGroupEnum group)
	{
		_destroyedPieces.Add(new KeyValuePair<int, PieceGroupEnum>(step, group));
	}

	public int GetDestroyedPiecesAmountByGroup(int step, PieceGroupEnum group)
	{
		return _destroyedPieces.FindAll(piece => piece.Key == step && piece.Value == group).Count;
	}
}
