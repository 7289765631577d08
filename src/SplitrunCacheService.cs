/*
 * Stores a map from scenario name to group in one binary file at FileConstants.SplitrunCachePath.
 * The layout is an Int32 entry count followed by each key and value as BinaryWriter
 * length-prefixed strings. CacheTestCase reads the current map when the file is not empty,
 * replaces or adds the one entry, and writes the whole map back from the start of the file. Every
 * stream is opened with OpenOrCreate, so checks and reads create an empty file when none exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.constants;
using UnityEngine;

public class SplitrunCacheService : ISplitrunCacheService
{
    #region Public Methods

    public void CacheTestCase(String scenarioName, String group)
    {
        CyleNor.Log("SplitrunCacheService:: Storing Scenario " + scenarioName, LogMessageType.SPLIT_RUN);

        Dictionary<String, String> splitrunGroupMap;

        if (ContainsCachedData())
        {
            splitrunGroupMap = Read();
            String grp;
            splitrunGroupMap.TryGetValue(scenarioName, out grp);
            if (!String.IsNullOrEmpty(grp))
            {
                //overwrite
                splitrunGroupMap[scenarioName] = group;
                // Write starts at offset 0 without truncating; clearing here stops a shorter
                // replacement group from leaving old bytes after the map, while the add branch
                // always writes more than before.
                ClearCache();
            }
            else
            {
                //add new
                splitrunGroupMap.Add(scenarioName, group);
            }
        }
        else
        {
            splitrunGroupMap = new Dictionary<String, String>();
            splitrunGroupMap.Add(scenarioName, group);
        }

        Write(splitrunGroupMap);
    }

    public void ClearCache()
    {
        FileStream f = OpenCacheStream();
        f.SetLength(0);
        f.Close();
    }

    public Dictionary<String, String> ReadTestCases()
    {
        return Read();
    }

    public bool ContainsCachedData()
    {
        FileStream f = OpenCacheStream();
        bool isCachedData = f.Length > 0;
        f.Close();

        return isCachedData;
    }

    public void Write(Dictionary<String, String> dictionary)
    {
        using (FileStream fs = OpenCacheStream())
        {
            using (var writer = new BinaryWriter(fs))
            {
                // For {"A": "x"} this writes 4 count bytes, then 1 length byte plus 1 character
                // per string: 8 bytes in all.
                writer.Write(dictionary.Count);
                foreach (var kvp in dictionary)
                {
                    writer.Write(kvp.Key);
                    writer.Write(kvp.Value);
                }
            }
        }
    }

    #endregion

    #region Private Methods

    Dictionary<String, String> Read()
    {
        var dictionary = new Dictionary<string, string>();
        using (FileStream fs = OpenCacheStream())
        {
            using (var reader = new BinaryReader(fs))
            {
                // An empty file has no count to read, so callers check ContainsCachedData first,
                // as CacheTestCase does.
                Int32 count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    String key = reader.ReadString();
                    String value = reader.ReadString();
                    // The indexer lets a repeated key keep its last value instead of throwing.
                    dictionary[key] = value;
                }
            }
        }
        return dictionary;
    }

    private
        FileStream OpenCacheStream()
    {
        return new FileStream(FileConstants.SplitrunCachePath, FileMode.OpenOrCreate);
    }

    #endregion
}
