/// <summary>
/// Facebook login states: request, success and fail, for publish and for read permissions.
/// </summary>
public enum FacebookLoginStateEnum
{
	PublishPermissionsRequest,
	PublishPermissionsSuccess,
	PublishPermissionsFail,
	ReadPermissionsRequest,
	ReadPermissionsSuccess,
	ReadPermissionsFail
}
