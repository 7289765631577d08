using UnityEngine;

public class ResourcesService : IResourcesService
{
    Cache<Object> resourceCache = new Cache<Object>();
    
    public ResourcesService()
    {
    }
    
    /// Returns the object at pathAndFilename. Uses cached object if available.
    public T Get<T>(string pathAndFilename) where T: Object
    {
        // Only successful loads are cached, so a path that failed to load is retried through
        // Resources.Load on every call.
        if (resourceCache.Contains(pathAndFilename))
            return resourceCache.Get(pathAndFilename) as T;

        T loadedObject = Resources.Load<T>(pathAndFilename);
        if (loadedObject != null)
        {
            resourceCache.Add(pathAndFilename, loadedObject);
            return loadedObject;
        }

        return null;
    }
    
    /// Removes all resources from the cache and unloads unused assets.
    /// The cache will start collecting recently used resources again.
    public void ClearCache()
    {
        resourceCache.Clear();
        // Runs after the cache is cleared, since assets still held by the cache would count as
        // used.
        Resources.UnloadUnusedAssets();
    }
}
