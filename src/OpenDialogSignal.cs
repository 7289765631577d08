using Com.ElroRia.CasualUI;
using strange.extensions.signal.impl;

/// <summary>
/// Opens the dialog the VO names (OpenDialogCommand).
/// </summary>
public class OpenDialogSignal : Signal<OpenDialogVO>
{
}
