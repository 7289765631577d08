/// <summary>
/// Used to define what Dialog mode to try when opening the share dialog.
/// See the individual Share Method call backs for possible error codes and
/// results.
/// </summary>
namespace Facebook.Unity
{
    public enum ShareDialogMode
    {
        /// <summary>
        /// Automatically determine which mode on how to present the dialog.
        /// </summary>
        AUTOMATIC,

        /// <summary>
        /// Display the native Facebook application for sharing.
        /// </summary>
        NATIVE,

        /// <summary>
        /// Open the share dialog in either an embedded webview or the devices
        /// Web browser.
        /// </summary>
        WEB,

        /// <summary>
        /// Display the Feed (WEB) dialog share dialog.
        /// </summary>
        FEED
    }
}
