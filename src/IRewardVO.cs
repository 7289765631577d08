/// <summary>
/// Read-only reward description: id, reward type and amount.
/// </summary>
public interface IRewardVO{

	int RewardId{ get;}
	RewardTypeEnum RewardType{ get;}
	int Amount{ get;}
}
