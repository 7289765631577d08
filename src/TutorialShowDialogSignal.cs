using UnityEngine;
using strange.extensions.signal.impl;
using Com.ElroRia.Targafan;

/// <summary>
/// Carries the tutorial step whose dialog should be shown.
/// </summary>
public class TutorialShowDialogSignal : Signal<TutorialStepVO>
{

}
