/*
 * StrangeIoC signal carrying a List of OfflineCommand, the type CacheService.ReadCacheMessage
 * returns.
 */
using System.Collections.Generic;
using Com.Elroria.Echaplatformserver.Protobuf.Offlinebatch;
using strange.extensions.signal.impl;

public class OfflineBatchRequestSignal : Signal<List<OfflineCommand>>
{
}
