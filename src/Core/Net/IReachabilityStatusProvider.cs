namespace Core.Net
{
    /// <summary>
    /// Provides an interface to check current reachability status.
    /// </summary>
    public interface IReachabilityStatusProvider
    {
        /// <summary>
        /// Returns wether the device is connected to any network,
        /// to the internet and what kind of connection is being used.
        /// Return values:
        /// - NotReachable if host is not reachable.
        /// - ReachableViaCarrierDataNetwork if host is reachable via data plan.
        /// - ReachableViaLocalAreaNetwork if host is reachable via local area network(wi-fi).
        /// </summary>
        NetworkReachabilityStatus InternetReachability { get; }

    }
}
