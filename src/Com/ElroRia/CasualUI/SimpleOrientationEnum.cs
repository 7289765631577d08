/*
 * Two screen orientations, passed to windows and close buttons so they can adjust to them.
 */
namespace Com.ElroRia.CasualUI {
	public enum SimpleOrientationEnum {
		Portrait,
		Landscape
	}
}
