namespace Core.Net {
  /// <summary>
  /// Defines all possible network connection states.
  /// </summary>
  public enum NetworkStatus {
    /// <summary>
    /// Plain states, not flags: DISCONNECTING is 3, so its bits overlap CONNECTING and CONNECTED
    /// and cannot be tested with a mask.
    /// </summary>
    NONE     = 0, // 00000000
    CONNECTING    = 1, // 00000001
    CONNECTED    = 2, // 00000010
    DISCONNECTING  = 3, // 00000011
    DISCONNECTED   = 4  // 00000100
  };
}
