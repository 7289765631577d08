/*
 * Declares storage for a Facebook access token, its expiry time, a receipt flag and the app id.
 */
using System;

public interface IFacebookAuthModel
{
	string AccessToken { get; set; }
	bool TokenReceived { get; set; }
	string AppId { get; set; }
	DateTime AccessTokenExpiresAt { get; set; }
}
