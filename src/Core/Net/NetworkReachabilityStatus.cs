namespace Core.Net
{
    /// <summary>
    /// Contains all possible states of a device connection to network.
    /// </summary>
    public enum NetworkReachabilityStatus
    {
        /// <summary>
        /// NotReachable is 0, so the default value means there is no connection.
        /// </summary>
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}
