namespace Com.Elroria.Shared.Generated.VO
{
	/// <summary>
	/// The Facebook data of the player's account.
	/// </summary>
	public class UserInfoFacebookDataVO
	{
	}
}
