/// <summary>
/// A mapping between the ProtobufCommand and our feedback command(ServerResponse). This is necessary as ProtobufCommands do not know anything about the IgF ServerResponses.
/// Ideally we will want to skip states so please use the existing ErrorHandling mechanism for ExceptionSituations.
/// </summary>
public enum ServerResponseEnum
{


    /// <summary>
    /// Numbers match protobuf command ids, while the 1000 range holds Facebook callbacks.
    /// </summary>
    None = -1,
    /// <summary>
    /// A low-cost heartbeat message.
    /// </summary>
    Ping = 1,
    ApprovalCheck = 22,
    OfflineBatch = 21,
    LinkPlatform = 3,
    Autoregister = 2,
    VersionCheck = 10,
    FetchPublicPlayerInfo = 6,
    PullGameState = 5,
    PushGameState = 4,
    UnlockFriendGate = 15,
    GetRunningOffers = 16,
    GetPaymentPackageProductInfos = 17,
    GetPayment = 13,
    /// <summary>
    /// Values 98 and 99 and the 100 range are purchase and admin commands.
    /// </summary>
    SetHardCurrency = 98,
    ResetData = 99,
    BuyLives = 103,
    BuyBooster = 106,
    BuyBundle = 105,
    UpgradeCreature = 104,


    /// <summary>
    /// These are local Facebook events, not server commands.
    /// </summary>
    FbInitialized = 1001,
    FbLoggedIn = 1002,
    FbReadPermissionsRetrieved = 1003,
    FbAccessTokenRefresh = 1004,
}
