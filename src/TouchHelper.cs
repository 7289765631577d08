using Com.ElroRia.CasualUI;

/// <summary>
/// Tells whether a touch lands on the UI rather than on the scene below it: an open window that blocks input covers
/// the screen.
/// </summary>
public static class TouchHelper
{
	public static bool IsAnyFingerOverUIElement()
	{
		return CasualUIManager.Instance != null && CasualUIManager.Instance.InputBlockingWindowsCount > 0;
	}
}
