/// <summary>
/// List of Sequences
/// </summary>
public enum PuzzlerSequenceEnum
{
    /// <summary>
    /// FullServerInit is set to 1 and the following members count up from there.
    /// </summary>
    None = 0,

    /// <summary>
    /// Used on first server communication, to receive all needed data. Furthermore needed on POD WebDataCall sequence.
    /// </summary>
    FullServerInit = 1,

    /// <summary>
    /// The minimised session init in phase 2 (facebook init) without filling the model
    /// </summary>
    SessionDataGetter,

    /// <summary>
    /// Runs before FacebookLogin.
    /// </summary>
    FacebookInit,

    FacebookLogin,

    /// <summary>
    /// Fill the session with user account data (name, url, gender, age, ...)
    /// </summary>
    FacebookReadPermissions,

    FacebookFetchPublicPlayerInfo,

    PaymentConfig,

    /// <summary>
    /// Trigger sync game data and reset game data depend on version check and build check
    /// </summary>
    SyncGameData,
}
