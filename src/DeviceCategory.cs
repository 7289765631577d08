/// <summary>
/// Device categories. Unknown comes first, so it is the zero default.
/// </summary>
public enum DeviceCategory
{
	Unknown,
	Desktop,
	IPad,
	IPod,
	IPhone,
	AndroidPhone,
	WindowsPhone,
	AndroidTablet,
	WindowsTablet,
	AmazonDevice,
	AppleTV
}
