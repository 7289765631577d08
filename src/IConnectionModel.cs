/// <summary>
/// Declares the connection state: host, port and zone, attempt counters against a maximum, login
/// and connection flags, and ping and server times held as longs, with resetPingTime for the ping
/// timing.
/// </summary>
public interface IConnectionModel
{
	string Host { get; set; }
	int Port { get; set; }
	string Zone { get; set; }
	int ConnectionAttempts { get; set; }
	int MaxConnectionAttempts { get; set; }
	bool FirstLogin { get; set; }
	bool UseApprovalServer { get; set; }
	bool FullyConnected { get; set; }

	long LastPingReceivedTime { get; set; }
	long LastPingSendTimeMs { get; set; }
	long ServerTimeMs { get; set; }

	void resetPingTime();
}
