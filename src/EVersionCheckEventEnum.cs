/// <summary>
/// Version check codes start at 5001, so GeneralError implicitly equals 5005.
/// </summary>
public enum EVersionCheckEventEnum
{
	Outdated = 5001,
	UpdateMandatory,
	ServerOutdated,
	GameUpdated,
	GeneralError
}
