/// <summary>
/// Event ids for Splunk logging, each set explicitly and mostly in steps of 1000. They are not in
/// numeric order: ThreadUncaughtExceptionEvent is 17000 yet sits between 55 and 66, and no member
/// uses 12000.
/// </summary>
public enum SplunkEventEnum
{
    UncaughtExceptionEvent = 55,
    ThreadUncaughtExceptionEvent = 17000,
    StartupLoadingEvent = 66,
    AssetBundleLoadingEvent = 77,
    NetworkConectionErrorEvent = 3000,
    GamePlayEvent = 4000,
    VersionCheckErrorEvent = 5000,
    FacebookRequestSplunkEvent = 6000,
    FacebookLoginSplunkEvent = 6500,
    AccountSplunkEvent = 7000,
    InvalidSessionIdEvent = 8000,
    TimeChallengeOfferEvent = 9000,
    BugInvestigationEvent = 10000,
    PerformanceSplunkEvent = 11000,
    TrackSceneLoadingEvent = 13000,
    NetworkMessageRoundtripSplunkEvent = 14000,
    QuestSystemSplunkEvent = 15000,
    XPromoSplunkEvent = 16000
}
