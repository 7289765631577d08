using Core.Net;
using strange.extensions.signal.impl;

/// <summary>
/// Triggered when data has been received. Rerouted the command.
/// </summary>
public class MessageReceivedSignal : Signal<BinaryServerCommand>
{
}
