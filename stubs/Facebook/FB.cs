// Stand-in for the Facebook SDK for Unity (a sign-in service, not rebuilt; no network call): FB with the calls the game
// makes, AccessToken and IFacebookCallbackHandler. The project's own src/Facebook/Unity files are its copies of the
// SDK's result interfaces and enums. The app's test users are in TestUsers.json beside it (id, names, friends' ids);
// the setting FACEBOOK_TEST_USER names the one who logs in on this device. Logged out by default: with no test user
// named, the login dialog is closed unanswered (cancelled). Init starts the SDK logged out; the graph answers
// "/me" and "/me/friends" for the logged-in user; an app request goes only to the user's friends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Facebook.Unity
{
    /// <summary>The callbacks of the SDK's native side; the stand-in answers in place, so none is called.</summary>
    public interface IFacebookCallbackHandler
    {
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; internal set; }
        public DateTime ExpirationTime { get; internal set; }
        public IEnumerable<string> Permissions { get; internal set; }
        public string UserId { get; internal set; }
    }

    public static class FB
    {
        private const string UserSetting = "FACEBOOK_TEST_USER";
        private static readonly TimeSpan TokenLifetime = TimeSpan.FromDays(60);
        private static Dictionary<string, TestUser> users;

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete)
        {
            AccessToken.CurrentAccessToken = null;
            onInitComplete?.Invoke();
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn(permissions, callback);
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn(permissions, callback);
        }

        /// <summary>The user named by the setting grants the permissions asked for, beside those granted before.</summary>
        private static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            string name = Environment.GetEnvironmentVariable(UserSetting);
            if (string.IsNullOrEmpty(name))
            {
                callback(new Result { Cancelled = true });
                return;
            }
            if (!Users().ContainsKey(name))
            {
                callback(new Result { Error = "No test user " + name + " in this app" });
                return;
            }
            var granted = new HashSet<string>(permissions);
            if (IsLoggedIn && AccessToken.CurrentAccessToken.UserId == name) granted.UnionWith(AccessToken.CurrentAccessToken.Permissions);
            AccessToken.CurrentAccessToken = NewToken(name, granted);
            callback(new Result { AccessToken = AccessToken.CurrentAccessToken });
        }

        /// <summary>Graph GET of "/me" (the user's fields) or "/me/friends" (data: the friends who use the app).</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            string path = query.Split('?')[0];
            if (!IsLoggedIn)
            {
                callback(new Result { Error = "An active access token must be used to query " + path });
                return;
            }
            TestUser me = Users()[AccessToken.CurrentAccessToken.UserId];
            switch (path)
            {
                case "/me":
                    callback(new Result { ResultDictionary = me.Fields() });
                    break;
                case "/me/friends":
                    var data = me.friends.Where(Users().ContainsKey).Select(id => (object)Users()[id].Fields()).ToList();
                    callback(new Result { ResultDictionary = new Dictionary<string, object> { { "data", data } }, ResultList = data });
                    break;
                default:
                    callback(new Result { Error = "Unknown path " + path });
                    break;
            }
        }

        /// <summary>Sends the request to the user's friends named in to; it fails when one of them is no friend.</summary>
        public static void AppRequest(string message, OGActionType actionType, string objectId, IEnumerable<string> to, string data,
            string title, FacebookDelegate<IAppRequestResult> callback)
        {
            if (!IsLoggedIn)
            {
                callback(new Result { Error = "An active access token must be used to send a request" });
                return;
            }
            var recipients = to.ToList();
            string stranger = recipients.FirstOrDefault(id => !Users()[AccessToken.CurrentAccessToken.UserId].friends.Contains(id));
            if (recipients.Count == 0 || stranger != null)
            {
                callback(new Result { Error = "A request goes only to friends: " + (stranger ?? "no recipient") });
                return;
            }
            callback(new Result { RequestID = Guid.NewGuid().ToString("N"), To = recipients });
        }

        public static class Mobile
        {
            /// <summary>Renews the current token's expiry; there must be a token.</summary>
            public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
            {
                if (!IsLoggedIn)
                {
                    callback(new Result { Error = "No current access token to refresh" });
                    return;
                }
                AccessToken current = AccessToken.CurrentAccessToken;
                AccessToken.CurrentAccessToken = NewToken(current.UserId, current.Permissions);
                callback(new Result { AccessToken = AccessToken.CurrentAccessToken });
            }
        }

        private static AccessToken NewToken(string userId, IEnumerable<string> permissions)
        {
            return new AccessToken
            {
                TokenString = Guid.NewGuid().ToString("N"),
                ExpirationTime = DateTime.UtcNow + TokenLifetime,
                Permissions = permissions.ToList(),
                UserId = userId
            };
        }

        private static Dictionary<string, TestUser> Users()
        {
            if (users == null)
            {
                string file = Path.Combine(AppContext.BaseDirectory, "stubs", "Facebook", "TestUsers.json");
                users = JsonSerializer.Deserialize<List<TestUser>>(File.ReadAllText(file)).ToDictionary(u => u.id);
            }
            return users;
        }

        private class TestUser
        {
            public string id { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public List<string> friends { get; set; }

            public Dictionary<string, object> Fields()
            {
                return new Dictionary<string, object>
                {
                    { "id", id }, { "name", first_name + " " + last_name }, { "first_name", first_name }, { "last_name", last_name }
                };
            }
        }

        private class Result : ILoginResult, IAccessTokenRefreshResult, IGraphResult, IAppRequestResult
        {
            public string Error { get; set; }
            public IDictionary<string, object> ResultDictionary { get; set; }
            public string RawResult { get; set; }
            public bool Cancelled { get; set; }
            public AccessToken AccessToken { get; set; }
            public IList<object> ResultList { get; set; }
            public UnityEngine.Texture2D Texture { get; set; }
            public string RequestID { get; set; }
            public IEnumerable<string> To { get; set; }
        }
    }
}
