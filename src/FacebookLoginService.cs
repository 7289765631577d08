/*
 * Each step runs inside an SDK callback and starts the next one, so the login is a chain: init,
 * then publish login or token refresh, then the read permission check, the user request and the
 * friends request. Any failing step goes through Disconnect, which clears the token and the
 * friends and dispatches the disconnect signal. State shared across the steps lives in the
 * injected models. _initialized and _loginPending let a login asked for before init wait for it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.preferences;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Facebook.Unity;
using Pz.Protobuf.Raw.Client.Puzzlercore.Friends.Fetchpublicplayerinfo;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;

/// <summary>
/// Logs the player in to Facebook: initialises the SDK, asks for the publish permissions (or refreshes the token of
/// a user still logged in), then for the read permissions that are missing, reads the user and the friends, saves the
/// credentials and announces the connection. A failed or cancelled step announces the disconnection.
/// </summary>
public class FacebookLoginService : IFacebookLoginService
{
	private static readonly List<string> PublishPermissions = new List<string> { "publish_actions" };
	private static readonly List<string> ReadPermissions = new List<string> { "public_profile", "user_friends" };

	[Inject]
	public IFacebookAuthModel FacebookAuthModel { get; set; }

	[Inject]
	public IFacebookUserModel FacebookUserModel { get; set; }

	[Inject]
	public IFriendsModel FriendsModel { get; set; }

	[Inject]
	public ConnectFacebookSuccessSignal ConnectFacebookSuccessSignal { get; set; }

	[Inject]
	public DisconnectFacebookSuccessSignal DisconnectFacebookSuccessSignal { get; set; }

	[Inject]
	public TrackFacebookLoginSignal TrackFacebookLoginSignal { get; set; }

	[Inject]
	public TrackFacebookRequestSignal TrackFacebookRequestSignal { get; set; }

	public bool PermissionsSuccess { get; private set; }
	public bool RefreshTokenSuccess { get; private set; }
	public bool ManualConnection { get; set; }

	private bool _initialized;
	/// <summary>
	/// Set when a login is asked for before the SDK is ready; OnInitComplete clears it and starts
	/// the login again.
	/// </summary>
	private bool _loginPending;

	public void InitializeFb()
	{
		FB.Init(OnInitComplete);
	}

	private void OnInitComplete()
	{
		_initialized = true;
		CyleNor.Log("Facebook initialised", LogMessageType.FACEBOOK);
		if (_loginPending)
		{
			_loginPending = false;
			LoginWithPublishPermissions();
		}
	}

	public void LoginWithPublishPermissions()
	{
		if (!_initialized)
		{
			_loginPending = true;
			InitializeFb();
			return;
		}
		// A user still logged in is not asked again; the token is refreshed instead, and the
		// refresh goes on to the read permission check.
		if (FB.IsLoggedIn)
		{
			RefreshCurrentAccessToken();
			return;
		}
		// The request is tracked before the login dialog opens; success or failure is tracked in
		// OnLogin.
		TrackLogin(FacebookLoginType.PublishPermissionsRequest, null);
		FB.LogInWithPublishPermissions(PublishPermissions, result =>
		{
			if (OnLogin(result, FacebookLoginType.PublishPermissionsSuccess, FacebookLoginType.PublishPermissionsFail)) CheckReadPermissions();
		});
	}

	public void CheckReadPermissions()
	{
		// Every read permission must be on the current token; if one is missing, the whole read
		// list is asked for again.
		if (ReadPermissions.All(AccessToken.CurrentAccessToken.Permissions.Contains))
		{
			GetUserData();
		}
		else
		{
			LoginWithReadPermissions();
		}
	}

	public void LoginWithReadPermissions()
	{
		TrackLogin(FacebookLoginType.ReadPermissionsRequest, null);
		FB.LogInWithReadPermissions(ReadPermissions, result =>
		{
			if (OnLogin(result, FacebookLoginType.ReadPermissionsSuccess, FacebookLoginType.ReadPermissionsFail)) GetUserData();
		});
	}

	/// <summary>
	/// Takes the token of a login that succeeded; else reports the failure. Returns whether the login succeeded.
	/// </summary>
	private bool OnLogin(ILoginResult result, FacebookLoginType success, FacebookLoginType fail)
	{
		// Success needs no error, no cancel and a token, so a cancelled result that still carries
		// a token counts as failed.
		PermissionsSuccess = string.IsNullOrEmpty(result.Error) && !result.Cancelled && result.AccessToken != null;
		if (!PermissionsSuccess)
		{
			CyleNor.Log("Facebook login " + (result.Cancelled ? "cancelled" : "failed: " + result.Error), LogMessageType.FACEBOOK);
			TrackLogin(fail, result);
			// Returning false ends the chain, because callers run their next step only on true.
			Disconnect();
			return false;
		}
		TrackLogin(success, null);
		TakeToken(result.AccessToken);
		return true;
	}

	public void RefreshCurrentAccessToken()
	{
		FB.Mobile.RefreshCurrentAccessToken(result =>
		{
			// Unlike OnLogin, this ignores Cancelled; it needs only no error and a token.
			RefreshTokenSuccess = string.IsNullOrEmpty(result.Error) && result.AccessToken != null;
			if (!RefreshTokenSuccess)
			{
				CyleNor.Log("Facebook token refresh failed: " + result.Error, LogMessageType.FACEBOOK);
				Disconnect();
				return;
			}
			TakeToken(result.AccessToken);
			CheckReadPermissions();
		});
	}

	/// <summary>
	/// Reads the user, then the friends who play the game; both fill the models, and the login is announced.
	/// </summary>
	public void GetUserData()
	{
		Request("/me?fields=id,name,first_name,last_name", FacebookRequestType.UserInformation, user =>
		{
			// When another Facebook id was already known, it is kept as the previous id before
			// being overwritten. A first login, with no id yet, leaves the previous id untouched.
			if (!string.IsNullOrEmpty(FacebookUserModel.PlatformUserId) && FacebookUserModel.PlatformUserId != (string)user.ResultDictionary["id"])
			{
				FacebookUserModel.PreviousPlatformUserId = FacebookUserModel.PlatformUserId;
			}
			// The model gets a copy of the result dictionary.
			FacebookUserModel.SetUserInformation(new Dictionary<string, object>(user.ResultDictionary));
			// The friends request starts only after the user request succeeds, so the friend list
			// always belongs to the user just read.
			Request("/me/friends?fields=id,first_name", FacebookRequestType.AppUsers, friends =>
			{
				var collection = new FacebookUserCollection();
				foreach (IDictionary<string, object> friend in friends.ResultList)
				{
					collection.Add(new FacebookUser { Id = (string)friend["id"], FirstName = (string)friend["first_name"] });
				}
				FacebookUserModel.IngameFriends = collection;
				// Friends become player entries holding only Facebook credentials and an empty
				// level list.
				FriendsModel.Friends = collection.Select(friend => new PublicPlayerInfo
				{
					Credentials = new ExternalPlatformCredential { Platform = ExternalPlatform.FACEBOOK, PlatformUserId = friend.Id },
					LevelData = new List<LevelState>()
				}).ToList();
				// Credentials are saved and the connection announced only after both requests have
				// succeeded.
				SaveCredentials();
				CyleNor.Log("Facebook user " + FacebookUserModel.PlatformUserId + " connected with " + collection.Count + " friends",
					LogMessageType.FACEBOOK);
				ConnectFacebookSuccessSignal.Dispatch();
			});
		});
	}

	/// <summary>
	/// Keeps the Facebook ids for the next start, where LoadPlayerDataCommand reads them.
	/// </summary>
	public void SaveCredentials()
	{
		Preferences.SetString("facebookId", FacebookUserModel.PlatformUserId);
		// The previous id is written only when there is one, so an earlier saved value stays in
		// place otherwise.
		if (!string.IsNullOrEmpty(FacebookUserModel.PreviousPlatformUserId))
		{
			Preferences.SetString("previousFacebookId", FacebookUserModel.PreviousPlatformUserId);
		}
		Preferences.Save();
	}

	/// <summary>
	/// Makes the graph request and tracks it; on an error the login ends disconnected.
	/// </summary>
	private void Request(string query, FacebookRequestType type, Action<IGraphResult> onSuccess)
	{
		// The stopwatch starts before the call, so RequestTime covers the whole round trip in
		// milliseconds.
		var clock = Stopwatch.StartNew();
		FB.API(query, HttpMethod.GET, result =>
		{
			// A request succeeds when Error is null or empty; it is tracked either way before the
			// outcome is acted on.
			bool successful = string.IsNullOrEmpty(result.Error);
			TrackFacebookRequestSignal.Dispatch(new TrackFacebookRequestVo
			{
				RequestType = type, RequestTime = (int)clock.ElapsedMilliseconds, Successful = successful, ErrorMessage = result.Error
			});
			if (!successful)
			{
				CyleNor.Log("Facebook request " + type + " failed: " + result.Error, LogMessageType.FACEBOOK);
				// On failure onSuccess never runs, so any request it would have started is skipped
				// as well.
				Disconnect();
				return;
			}
			onSuccess(result);
		});
	}

	private void TakeToken(AccessToken token)
	{
		FacebookAuthModel.AccessToken = token.TokenString;
		FacebookAuthModel.AccessTokenExpiresAt = token.ExpirationTime;
		// TokenReceived is set last, after the token and its expiry.
		FacebookAuthModel.TokenReceived = true;
	}

	private void Disconnect()
	{
		// Only the token and the flag are cleared; the expiry and the user model keep their
		// values.
		FacebookAuthModel.AccessToken = null;
		FacebookAuthModel.TokenReceived = false;
		FriendsModel.Reset();
		DisconnectFacebookSuccessSignal.Dispatch();
	}

	private void TrackLogin(FacebookLoginType type, IResult result)
	{
		// A null result, as passed for requests and successes, is tracked with no error and no
		// cancel.
		TrackFacebookLoginSignal.Dispatch(new FacebookLoginVo
		{
			RequestType = type, ErrorMessage = result != null ? result.Error : null, Cancelled = result != null && result.Cancelled
		});
	}
}
