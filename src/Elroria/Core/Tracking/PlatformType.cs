
/*
 * Platform codes for tracking; UNKNOWN is 0, so an unset value reads as UNKNOWN.
 */
namespace Elroria.Core.Tracking
{
	public enum PlatformType : int
	{
		UNKNOWN = 0,
		WEB = 1,
		IOS = 2,
		ANDROID = 3,
		FACEBOOK = 4,
		STEAM = 5,
		EDITOR = 6,
		STANDALONE = 7
	}
}
