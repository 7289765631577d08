/// <summary>
/// Account event codes with explicit values 7001 to 7009, so casts to and from int keep these
/// numbers.
/// </summary>
public enum EAccountEventEnum
{
	PlatformNotSupported = 7001,
	Success = 7002,
	ServerFull = 7003,
	AutoregisterRequested = 7004,
	GeneralError = 7005,
	FullServerInitSequenceFailed = 7006,
	StartFacebookLoginSeq = 7007,
	FacebookInitSeqFail = 7008,
	FacebookInitSeqSuccess = 7009
}
