/// <summary>
/// Account event codes run from 7001. Success is 7002 and FacebookInitSeqSuccess is 7009.
/// </summary>
public enum EAccountEvent
{
	PlatformNotSupported = 7001,
	Success,
	ServerFull = 7003,
	AutoregisterRequested,
	GeneralError,
	FullServerInitSequenceFailed,
	StartFacebookLoginSeq,
	FacebookInitSeqFail,
	FacebookInitSeqSuccess
}
