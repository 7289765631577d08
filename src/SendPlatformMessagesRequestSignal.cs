/*
 * StrangeIoC signal carrying a list of ExternalPlatformCredential values together with one
 * PuzzlerMessage.
 */
using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter;
using strange.extensions.signal.impl;

public class SendPlatformMessagesRequestSignal : Signal<List<ExternalPlatformCredential>, PuzzlerMessage>
{
}
