using Com.ElroRia.CasualUI;
using strange.extensions.signal.impl;

/// <summary>
/// Closes the dialog the VO names (CloseDialogCommand); listeners learn which dialog closes.
/// </summary>
public class CloseDialogSignal : Signal<CloseDialogVO>
{
}
