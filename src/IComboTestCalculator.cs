/// <summary>
/// Declares a combo checker fed through RegisterCombo that tests a switched piece against a related
/// piece, or a whole board for hints.
/// </summary>
public interface IComboTestCalculator
{
	bool Initialized { get; set; }
	void RegisterCombo(BalancingDefinitionsComboVO balancingComboVO);
	ComboTestResult TestCombos(BoardPieceVO switchedPiece, BoardPieceVO relatedPiece);
	ComboHintTestResult TestComboHint(BoardVO board);
}
