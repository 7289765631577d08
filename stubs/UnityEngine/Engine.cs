// Stand-in for the Unity engine (not rebuilt): Time, Debug, Application, PlayerPrefs, Resources, TextAsset, SystemInfo,
// SceneManager and the attributes the built files carry. Settings: GAME_DATA_DIR points persistentDataPath at a folder of
// this machine; Resources.Load reads the files under the Resources/ folder beside the running program.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = unscaledTime = 0;
            timeScale = 1f;
        }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception);
        }

        private static void Write(LogType type, object message)
        {
            string text = message?.ToString() ?? "Null";
            Console.WriteLine(type == LogType.Log ? text : type.ToString().ToUpperInvariant() + ": " + text);
            Application.RaiseLog(text, type == LogType.Exception ? message.ToString() : Environment.StackTrace, type);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        Android = 11,
        IPhonePlayer = 8
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>The folder named by the GAME_DATA_DIR setting, else PersistentData beside the program.</summary>
        public static string persistentDataPath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>The folder of the files the game ships with: here the Resources folder beside the program.</summary>
        public static string streamingAssetsPath
        {
            get { return Resources.Root; }
        }

        /// <summary>Reachable unless a test's own call says otherwise.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static bool isPlaying
        {
            get { return !IsQuitting; }
        }

        /// <summary>Set once Quit has been called: the host ends its frame loop.</summary>
        public static bool IsQuitting { get; internal set; }

        public static void Quit()
        {
            if (IsQuitting) return;
            IsQuitting = true;
            PlayerLoop.Quit();
            PlayerPrefs.Save();
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    /// <summary>Kept in the file PlayerPrefs.json under persistentDataPath; written on Save and when the player quits.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> values;
        private static string loadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(loadedFrom)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(loadedFrom))
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void SetString(string key, string value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        }

        /// <summary>A new player reads the file again.</summary>
        internal static void Reset()
        {
            values = null;
        }

        /// <summary>Writes the values to the file they came from, unless persistentDataPath has moved on since.</summary>
        public static void Save()
        {
            if (values == null || loadedFrom != FilePath) return;
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(values));
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] _bytes;

        public TextAsset(byte[] bytes)
        {
            _bytes = bytes;
        }

        public string text
        {
            get { return new System.Text.UTF8Encoding(false).GetString(_bytes).TrimStart('\uFEFF'); }
        }

        public byte[] bytes
        {
            get { return _bytes; }
        }
    }

    /// <summary>
    /// Loads the files under Resources/ beside the running program (a file's extension is left out of its path): a text
    /// asset, or a data asset (ScriptableObject) from the JSON of its fields.
    /// </summary>
    public static class Resources
    {
        public static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject)) return Load(path, typeof(Object)) is Prefab prefab ? (T)(Object)prefab.Asset() : null;
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type type)
        {
            // No art ships: a sprite is a blank placeholder.
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(), new Rect(0f, 0f, 0f, 0f), new Vector2(0.5f, 0.5f));
            var dir = Path.GetDirectoryName(Path.Combine(Root, path));
            if (!Directory.Exists(dir)) return Prefab.Load(path, type);
            foreach (var file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                if (typeof(ScriptableObject).IsAssignableFrom(type))
                {
                    // A data asset: its serialized fields, as JSON.
                    return (Object)JsonSerializer.Deserialize(File.ReadAllText(file), type, new JsonSerializerOptions { IncludeFields = true });
                }
                if (file.EndsWith(".prefab")) return Prefab.FromFile(Path.GetFileName(path), File.ReadAllText(file));
                var asset = new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                return type.IsInstanceOfType(asset) ? asset : null;
            }
            return Prefab.Load(path, type);
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }

        public static string deviceModel
        {
            get { return Environment.OSVersion.ToString(); }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// Engine scenes are not written: the host registers, for each scene name, what the scene holds, and LoadScene
    /// replaces the objects of the current scene (but those kept with DontDestroyOnLoad) with it.
    /// </summary>
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static Scene active;

        public static void Register(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        public static void LoadScene(string sceneName)
        {
            if (!scenes.TryGetValue(sceneName, out var build))
            {
                throw new ArgumentException("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            }
            PlayerLoop.UnloadScene();
            active = new Scene { name = sceneName };
            build();
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}

namespace UnityEngine
{
    /// <summary>A blank placeholder: no art is drawn. It keeps its texture's area and its size in world units.</summary>
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Bounds bounds { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return new Sprite { texture = texture, rect = rect, bounds = new Bounds(new Vector3(rect.width, rect.height, 0f) * (1f / pixelsPerUnit)) };
        }
    }

    /// <summary>A data asset; here it holds the values its class starts with.</summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    /// <summary>A blank placeholder: no art is drawn. LoadImage reads only a PNG's size.</summary>
    public class Texture2D : Object
    {
        public Texture2D()
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }
        public int height { get; private set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }

        /// <summary>Takes the width and height from the PNG's header chunk (IHDR, big-endian at bytes 16 and 20).</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    public enum TextureFormat
    {
        BGRA32 = 14
    }

    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear
    }

    public enum TextureWrapMode
    {
        Repeat,
        Clamp
    }

    /// <summary>A blank placeholder: no sound is played.</summary>
    public class AudioClip : Object
    {
    }

    /// <summary>A blank placeholder: no sound is played.</summary>
    public class AudioSource : Behaviour
    {
    }

    /// <summary>Lists a ScriptableObject class in the editor's create menu (no editor here).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
    }
}
