using strange.extensions.signal.impl;

/// <summary>
/// Hides the open tutorial dialog.
/// </summary>
public class TutorialHideDialogTriggeredSignal : Signal
{
}
