/// <summary>
/// Lower and upper bounds, 200 and 299, of a Facebook Graph API error code range.
/// </summary>
public enum FacebookGraphApiErrorEnum
{
	MissingPermissionLowLimit = 200,
	MissingPermissionHighLimit = 299
}
