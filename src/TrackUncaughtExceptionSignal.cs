/*
 * Signal carrying an UncaughtExceptionEventVo with an exception name and stack trace.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class TrackUncaughtExceptionSignal : Signal<UncaughtExceptionEventVo>
{
}
