/// <summary>
/// Camera scroll directions: none, both axes, or only one axis.
/// </summary>
public enum CameraScrollDirectionEnum
{
	None,
	Both,
	Horizontal,
	Vertical
}
