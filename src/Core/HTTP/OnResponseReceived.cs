namespace Core.HTTP
{
    /// <summary>
    /// Delegate for an async response on admin server or web server
    /// </summary>
    public delegate void OnResponseReceived(ResponseArgs args);
}
