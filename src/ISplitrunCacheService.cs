/*
 * Caches scenario and group test cases in a string dictionary that can be read, written or
 * cleared.
 */
using System.Collections.Generic;
public interface ISplitrunCacheService
{
    void CacheTestCase(string scenarioName, string group);
    void ClearCache();
    Dictionary<string, string> ReadTestCases();
    bool ContainsCachedData();
    void Write(Dictionary<string, string> dictionary);
}
