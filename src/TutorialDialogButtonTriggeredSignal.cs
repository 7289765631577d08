using strange.extensions.signal.impl;

/// <summary>
/// The button of the open tutorial dialog was pressed.
/// </summary>
public class TutorialDialogButtonTriggeredSignal : Signal
{
}
