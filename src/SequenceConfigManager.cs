using System.Collections.Generic;

/// <summary>
/// Knows which of the game's sequences are running.
/// </summary>
public class SequenceConfigManager
{
    private readonly List<PuzzlerSequenceEnum> _activeSequences = new List<PuzzlerSequenceEnum>();

    public bool IsSequenceActive(PuzzlerSequenceEnum sequence)
    {
        return _activeSequences.Contains(sequence);
    }
}
