/*
 * Runs the login flow through its signals for the test user given in the FACEBOOK_TEST_USER
 * environment variable. The tests check the auth, user and friends models, the stored preferences,
 * the tracking signals and the log. StartAs sets the variable before the host starts, so the start
 * sees it. It then subscribes to the connect and disconnect success signals and records their
 * calls in order in announced. Dispose clears the variable so it can't carry into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.elroria.puzzlerone.common.preferences;
using Xunit;

public class FacebookTests : HostRun
{
    /// <summary>
    /// One entry per success signal received, in the order received.
    /// </summary>
    private readonly List<string> announced = new List<string>();

    /// <summary>The program started with the Facebook stand-in's user set to the given test user (null: none).</summary>
    private void StartAs(string testUser)
    {
        Environment.SetEnvironmentVariable("FACEBOOK_TEST_USER", testUser);
        StartHost(ClosedPort());
        Get<ConnectFacebookSuccessSignal>().AddListener(() => announced.Add("connected"));
        Get<DisconnectFacebookSuccessSignal>().AddListener(() => announced.Add("disconnected"));
    }

    [Fact]
    public void TheLoginSequenceLogsTheTestUserInAndFillsTheUserAndFriendsModels()
    {
        StartAs("10001");
        AccountEventVo tracked = null;
        Get<TrackAccountSignal>().AddListener(vo => tracked = vo);

        Get<FacebookLoginSignal>().Dispatch();

        Assert.Equal(new[] { "connected" }, announced);
        Assert.Equal(EAccountEvent.StartFacebookLoginSeq, tracked.AccountEvent);
        Assert.True(Get<IFacebookAuthModel>().TokenReceived);
        var user = Get<IFacebookUserModel>();
        Assert.Equal(("10001", "Anna Berg"), (user.PlatformUserId, user.PlatformPlayerName));
        Assert.Equal(new[] { "10002", "10003" }, user.IngameFriendIds);
        Assert.Equal("Ben", user.GetAppFriendById("10002").FirstName);
        Assert.Equal(new[] { "10002", "10003" }, Get<IFriendsModel>().Friends.Select(f => f.Credentials.PlatformUserId));
        Assert.Equal("10001", Preferences.GetString("facebookId", null));

        string token = Get<IFacebookAuthModel>().AccessToken;
        // A second login with the same user announces connected again and must receive a new
        // access token.
        Get<FacebookLoginSignal>().Dispatch();
        Assert.Equal(new[] { "connected", "connected" }, announced);
        Assert.NotEqual(token, Get<IFacebookAuthModel>().AccessToken);
    }

    [Fact]
    public void ALoginAsAnotherUserThanTheStoredOneKeepsTheStoredIdAsThePreviousOne()
    {
        // The stored id is set before the start so the login meets an earlier user: 10002 is
        // stored while 10001 logs in.
        Preferences.SetString("facebookId", "10002");
        StartAs("10001");

        Get<FacebookLoginSignal>().Dispatch();

        Assert.Equal("10002", Get<IFacebookUserModel>().PreviousPlatformUserId);
        // After the login the new id sits under facebookId and the former one has moved to
        // previousFacebookId.
        Assert.Equal(("10001", "10002"), (Preferences.GetString("facebookId", null), Preferences.GetString("previousFacebookId", null)));
    }

    [Fact]
    public void WithNoTestUserTheLoginIsCancelledTrackedAndAnnouncedAsDisconnected()
    {
        // With no test user set, the login is expected to be cancelled.
        StartAs(null);
        var tracked = new List<FacebookLoginVo>();
        Get<TrackFacebookLoginSignal>().AddListener(tracked.Add);

        Get<FacebookLoginSignal>().Dispatch();

        Assert.Equal(new[] { "disconnected" }, announced);
        // Tracking records the publish-permissions request and then its failure, and the last of
        // these is marked cancelled.
        Assert.Equal(new[] { FacebookLoginType.PublishPermissionsRequest, FacebookLoginType.PublishPermissionsFail },
            tracked.Select(vo => vo.RequestType));
        Assert.True(tracked.Last().Cancelled);
        Assert.False(Get<IFacebookAuthModel>().TokenReceived);
        Assert.Null(Get<IFacebookUserModel>().PlatformUserId);
        Assert.Empty(Get<IFriendsModel>().Friends);
    }

    [Fact]
    public void ALifeRequestGoesToAFriendAndNotToSomeoneElse()
    {
        StartAs("10001");
        Get<FacebookLoginSignal>().Dispatch();

        Get<FBSendLifeRequestSignal>().Dispatch(new List<string> { "10002" });
        // 10004 is not among the logged-in user's friends, so its request is refused and the
        // refusal is logged.
        Get<FBSendLifeRequestSignal>().Dispatch(new List<string> { "10004" });

        Assert.Matches(@"Life request \w+ sent to 10002", Log);
        Assert.Contains("Life request not sent: A request goes only to friends: 10004", Log);
    }

    public override void Dispose()
    {
        // Cleared before the base dispose runs, so later tests start with no test user.
        Environment.SetEnvironmentVariable("FACEBOOK_TEST_USER", null);
        base.Dispose();
    }
}
