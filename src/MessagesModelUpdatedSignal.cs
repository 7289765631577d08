using strange.extensions.signal.impl;

/// <summary>
/// The messages of the message center changed.
/// </summary>
public class MessagesModelUpdatedSignal : Signal
{
}
