/// <summary>
/// Reward kinds: booster, premium currency, lives, piece, moves, or none.
/// </summary>
public enum RewardTypeEnum{

	BOOSTER,
	CURRENCY_PREMIUM,
	LIVES_REFILL,
	LIVES_UNLIMITED,
	PIECE,
	MOVES,
	NONE
}
