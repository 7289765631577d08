/*
 * Core module identifiers numbered zero to six, returned by ICoreModule.Name.
 */
namespace Core
{
	public enum CoreModules
	{
		Core_Network = 0,
		Core_PushNotifications = 1,
		Core_Payments = 2,
		Core_CodeGeneration = 3,
		Core_Tracking = 4,
		Core_AndroidNativeAPI = 5,
		Core_Nanigans = 6
	}
}
