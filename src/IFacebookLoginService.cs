/// <summary>
/// Declares Facebook setup, login with read or publish permissions, token refresh and credential
/// handling, with flags that report permission and refresh success.
/// </summary>
public interface IFacebookLoginService
{
	void InitializeFb();

	void LoginWithPublishPermissions();
	void CheckReadPermissions();
	void LoginWithReadPermissions();

	void SaveCredentials();
	void GetUserData();

	bool PermissionsSuccess { get; }
	bool RefreshTokenSuccess { get; }

	void RefreshCurrentAccessToken();
	bool ManualConnection { get; set; }
}
