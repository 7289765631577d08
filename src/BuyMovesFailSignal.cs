/*
 * A parameterless signal that is raised when buying moves fails.
 */
using strange.extensions.signal.impl;

public class BuyMovesFailSignal : Signal
{
    public BuyMovesFailSignal()
    {
    }
}
