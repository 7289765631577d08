/*
 * Declares a cache of server messages stored as raw bytes with a command type and read back as a
 * list of OfflineCommand, with a presence check and a clear.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Offlinebatch;
using System.Collections.Generic;

public interface ICacheService
{
	void CacheServerMessage(int commandType, byte[] message);
	void ClearCache();
	List<OfflineCommand> ReadCacheMessage();
	bool ContainsCachedData();
}
