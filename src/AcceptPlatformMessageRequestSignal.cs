/*
 * StrangeIoC signal whose payload is a list of PuzzlerMessageIdentifier values.
 */
using System.Collections.Generic;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter;
using strange.extensions.signal.impl;

public class AcceptPlatformMessageRequestSignal : Signal<List<PuzzlerMessageIdentifier>>
{
}
