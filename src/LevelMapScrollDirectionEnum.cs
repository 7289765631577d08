/// <summary>
/// Axis along which the level map scrolls.
/// </summary>
public enum LevelMapScrollDirectionEnum {

	Horizontal,
	Vertical
}
