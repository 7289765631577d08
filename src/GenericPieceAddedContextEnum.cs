/// <summary>
/// Why a piece was added: merged in a match, or replaced by a merge, line, effect, blocker,
/// creature, last hurray or purchased power-up.
/// </summary>
public enum GenericPieceAddedContextEnum
{
    MergedInMatch,
    ReplacedByMerge,
    ReplacedByLine,
    ReplacedInBombEffect,
    ReplacedInColorChangeEffect,
    ReplacedInColorRemovalEffect,
    ReplacedInStackRemoved,
    ReplacedByReplicatingBlocker,
    ReplacedByCreature,
    ReplacedByLastHurray,
    ReplacedByPurchasedPowerUp
}
