/*
 * Signal whose dispatch passes one TutorialStepVO to its listeners.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class TutorialShowDialogSignal : Signal<TutorialStepVO>
{

}
