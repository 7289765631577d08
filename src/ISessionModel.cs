using Com.Elroria.Echaplatformserver.Protobuf.Linkplatform;
using SilentOrbit.ProtocolBuffers;

/// <summary>
/// This model is for holding information about the session that is currently running.
/// </summary>
public interface ISessionModel : IModel
{
    /// <summary>
    /// Access the current SessionId of a session.
    /// </summary>
    string SessionId { get; set; }

    /// <summary>
    /// Access the name of the device
    /// </summary>
    string UniqueDeviceId { get; set; }

    /// <summary>
    /// File path to store session information in.
    /// Will only be stored on device.
    /// </summary>
    string FilePath { get; }

    /// <summary>
    /// Packet with the current state of the linking with the hosting server.
    /// </summary>
    ConnectionState ConnectionState { get; set; }

    /// <summary>
    /// The state of the linkstate.
    /// </summary>
    LinkStateEnum LinkState { get; set; }

    /// <summary>
    /// Whether the client was linked successfully to a game server
    /// </summary>
    bool LinkedSuccessfully { get; }

    /// <summary>
    /// A marker, if the client was outdated. Could be determined differently, by checking the build id
    /// in the session model, or comparing it to the one currently stored on the client.
    /// </summary>
    bool IsVersionOutdated { get; set; }

    /// <summary>
    /// The server clock value as an unsigned integer.
    /// </summary>
    uint ServerTime { get; set; }

    /// <summary>
    /// The build number that was saved earlier; compare it with the current build to detect an
    /// update.
    /// </summary>
    int StoredBuildNumber { get; set; }
}
