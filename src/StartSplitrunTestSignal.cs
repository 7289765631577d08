/*
 * Strange IoC signal whose dispatch carries one SplitrunTestVO payload.
 */
using strange.extensions.signal.impl;

public class StartSplitrunTestSignal : Signal<SplitrunTestVO>
{
}
