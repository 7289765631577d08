/// <summary>
/// An effect started by a match standing on the board.
/// </summary>
public abstract class MatchEffectHelperBase : EffectHelperBase
{
	public MatchTestResultBase MatchResult { get; set; }
}
