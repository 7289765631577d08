// Stand-in for the Unity engine (not rebuilt): WWW, AssetBundle, AssetBundleManifest, Hash128 and Caching. The bundle
// server is not rebuilt: a file:// URL reads the disk, and no other scheme is served. A download is done from the frame
// after the one that started it. A bundle is a plain file; its assets are blank placeholders of the type asked for (a
// prefab with the root component its line "name: Component" names); the
// platform manifest is a plain text file, its first line "AssetBundleManifest", then one line a bundle:
// "name: dependency dependency". The cache of downloaded bundles is the folder BundleCache under persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        private readonly int _frame = Time.frameCount;
        private readonly byte[] _bytes;
        private readonly string _error;
        private AssetBundle _assetBundle;

        public WWW(string url) : this(url, null)
        {
        }

        private WWW(string url, string cachePath)
        {
            this.url = url;
            string path = cachePath != null && File.Exists(cachePath) ? cachePath : LocalPath(url);
            if (path == null) _error = "Unsupported URL";
            else if (!File.Exists(path)) _error = "404 Not Found";
            else
            {
                _bytes = File.ReadAllBytes(path);
                if (cachePath != null && path != cachePath)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cachePath));
                    File.WriteAllBytes(cachePath, _bytes);
                }
            }
        }

        /// <summary>The bundle from the cache when this version is there, else downloaded and kept in the cache.</summary>
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash)
        {
            return new WWW(url, Caching.PathOf(url, hash));
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return Time.frameCount > _frame; }
        }

        public float progress
        {
            get { return isDone ? 1f : 0f; }
        }

        public string error
        {
            get { return isDone ? _error : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? _bytes : null; }
        }

        public string text
        {
            get { return bytes == null ? null : new UTF8Encoding(false).GetString(bytes).TrimStart('\uFEFF'); }
        }

        public AssetBundle assetBundle
        {
            get { return _assetBundle ?? (_assetBundle = bytes == null ? null : new AssetBundle(text)); }
        }

        public void Dispose()
        {
        }

        private static string LocalPath(string url)
        {
            return url.StartsWith("file://") ? url.Substring("file://".Length) : null;
        }
    }

    public struct Hash128
    {
        private string _value;

        public static Hash128 Parse(string hashString)
        {
            return new Hash128 { _value = hashString };
        }

        public override string ToString()
        {
            return _value;
        }
    }

    public static class Caching
    {
        public static bool IsVersionCached(string url, Hash128 hash)
        {
            return File.Exists(PathOf(url, hash));
        }

        /// <summary>The free space of the disk that holds the cache.</summary>
        public static long spaceFree
        {
            get { return new DriveInfo(Path.GetFullPath(Application.persistentDataPath)).AvailableFreeSpace; }
        }

        internal static string PathOf(string url, Hash128 hash)
        {
            return Path.Combine(Application.persistentDataPath, "BundleCache", Path.GetFileName(url), hash.ToString());
        }
    }

    public class AssetBundle : Object
    {
        private readonly string _text;

        internal AssetBundle(string text)
        {
            _text = text;
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            if (typeof(T) == typeof(AssetBundleManifest) && _text.StartsWith("AssetBundleManifest"))
            {
                return new[] { (T)(Object)new AssetBundleManifest(_text) };
            }
            return new T[0];
        }

        /// <summary>
        /// A blank placeholder named name; an inactive object for a GameObject, holding the component that the bundle's
        /// line "name: Component" names, if any (a prefab's root component).
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            Object asset;
            if (typeof(T) == typeof(GameObject))
            {
                var go = new GameObject(name);
                go.SetActive(false);
                foreach (string line in _text.Split('\n'))
                {
                    string[] parts = line.Split(':');
                    Type root = parts.Length == 2 && parts[0].Trim() == name ? typeof(Object).Assembly.GetType(parts[1].Trim()) : null;
                    if (root != null) go.AddComponent(root);
                }
                asset = go;
            }
            else if (typeof(T) == typeof(TextAsset)) asset = new TextAsset(new byte[0]);
            else asset = (Object)Activator.CreateInstance(typeof(T));
            asset.name = name;
            return (T)asset;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }

    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> _dependencies = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0) continue;
                _dependencies[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            string[] dependencies;
            return _dependencies.TryGetValue(assetBundleName, out dependencies) ? dependencies : new string[0];
        }
    }
}
