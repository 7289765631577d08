/*
 * StrangeIoC signal carrying a single bool payload, requesting an accounts merge.
 */
using strange.extensions.signal.impl;

public class MergeAccountsRequestSignal : Signal<bool>
{
}
