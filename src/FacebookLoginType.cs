/// <summary>
/// Request, success and failure for Facebook publish and read permissions.
/// </summary>
public enum FacebookLoginType
	{
		PublishPermissionsRequest,
		PublishPermissionsSuccess,
		PublishPermissionsFail,
		ReadPermissionsRequest,
		ReadPermissionsSuccess,
		ReadPermissionsFail
	}
