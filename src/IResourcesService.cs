/*
 * Loads typed Unity objects by path, with a clearable cache.
 */
using System;
using UnityEngine;

public interface IResourcesService
{
    T Get<T>(string pathAndFilename) where T : UnityEngine.Object;
    void ClearCache();
}
