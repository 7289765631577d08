/// <summary>
/// HUD animation directions: AnimateIn is value 0 and AnimateOut is value 1.
/// </summary>
public enum HUDAnimation
{
	AnimateIn,
	AnimateOut
}
