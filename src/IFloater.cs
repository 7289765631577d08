/*
 * Declares a text floater that exposes its GameObject and signals for its tween.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public interface IFloater
{
	string Text { set; }
	Signal TweenFinishedSignal { get; }
	Signal TweenFinishedStartedSignal { get; }

	GameObject gameObject { get; }
}
