using System;


namespace Core.Net
{
  /// <summary>
  /// Delegate for the on host info success event.
  /// </summary>
  public delegate void OnGetHostInfoSuccessHandler();

  /// <summary>
  /// Delegate for the on get host info failed event.
  /// </summary>
  /// <param name="error"> The host info error that occurred </param>
  public delegate void OnGetHostInfoFailedHandler(ConnectionError error);

  /// <summary>
  /// Delegate for the on disconnected event.
  /// </summary>
  public delegate void OnDisconnectedHandler();

}
