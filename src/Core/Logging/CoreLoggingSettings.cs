/*
 * Holds per-namespace logger settings in a singleton asset, keyed by dotted names, with a "Root"
 * entry seeded whenever the dictionary is first built. Unity cannot serialize a Dictionary, so the
 * serialization callbacks copy it into the parallel keys and values lists before saving and
 * rebuild it from them after loading. Registering a namespace adds a disabled entry for it. For
 * each existing entry, it also adds the longest dotted prefix the two names share, so common
 * parents appear. Lock and Reset let only the holder of a given key object discard the dictionary.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Core.Commons.Util;

namespace Core.Logging
{
    public class CoreLoggingSettings : ScriptableObject, ISerializationCallbackReceiver
    {
        private static CoreLoggingSettings instance;

        public static readonly string ROOT_SETTINGS_NAME = "Root";
        private static readonly string settingsResourceName = "LoggerSettings";

        [SerializeField]
        [HideInInspector]
        private List<string> keys = new List<string>();

        [SerializeField]
        [HideInInspector]
        private List<SerializableSettings> values = new List<SerializableSettings>();

        private Dictionary<string, SerializableSettings> _settings;
        private object _key;

        /// <summary>
        /// The asset is fetched once through ScriptableObjectUtil.Get by resource name and cached
        /// in the static field. Later reads reuse it while the cached reference is not null.
        /// </summary>
        public static CoreLoggingSettings Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = ScriptableObjectUtil.Get<CoreLoggingSettings>(settingsResourceName);
                }
                return instance;
            }
        }

        /// <summary>
        /// Reading Settings first guarantees _settings exists, because CreateSettings and
        /// CreateSharedParents use the field directly. Registering a namespace that is already
        /// known changes nothing.
        /// </summary>
        public void RegisterLoggerNamespace(string loggerNamespace)
        {
            if (!Settings.ContainsKey(loggerNamespace))
            {
                CreateSettings(loggerNamespace);
                CreateSharedParents(loggerNamespace);
            }
        }

        private void CreateSettings(string loggerNamespace)
        {
            _settings[loggerNamespace] = new SerializableSettings()
            {
                Name = loggerNamespace,
                Enabled = false,
                Expanded = false,
                LogLevel = CoreLogLevel.NONE
            };
        }

        /// <summary>
        /// Example: with "Core.Net.Socket" stored, registering "Core.Logging.File" matches one
        /// leading part, so "Core" is added if absent. "Root" shares no leading part with it and
        /// adds nothing.
        /// </summary>
        private void CreateSharedParents(string loggerNamespace)
        {
            List<string> createdSettings = new List<string>();
            string[] nameParts = loggerNamespace.Split(new char[] { '.' });

            foreach (var keyValuePair in _settings)
            {
                if (keyValuePair.Key == loggerNamespace)
                {
                    continue;
                }

                string[] _nameParts = keyValuePair.Value.Name.Split(new char[] { '.' });
                int matchingLength = 0;
                for (int i = 0, l = Math.Min(nameParts.Length, _nameParts.Length); i < l; i++)
                {
                    if (nameParts[i] != _nameParts[i]) break;
                    matchingLength++;
                }
                if (matchingLength > 0)
                {
                    var parent = string.Join(".", nameParts, 0, matchingLength);
                    if (!_settings.ContainsKey(parent))
                    {
                        // Parents are gathered here and added after the loop, because adding to
                        // the dictionary while enumerating it throws InvalidOperationException.
                        // The same parent may be listed twice, which is harmless since
                        // CreateSettings assigns through the indexer.
                        createdSettings.Add(parent);
                    }
                }
            }

            foreach (var name in createdSettings)
            {
                CreateSettings(name);
            }
        }

        public void OnBeforeSerialize()
        {
            keys.Clear();
            values.Clear();

            foreach (var kvp in Settings)
            {
                keys.Add(kvp.Key);
                values.Add(kvp.Value);
            }
        }

        public void OnAfterDeserialize()
        {
            _settings = new Dictionary<string, SerializableSettings>();
            // Mismatched list lengths throw here, and a duplicate key would make Dictionary.Add
            // below throw ArgumentException.
            if (keys.Count != values.Count)
                throw new System.Exception(string.Format("there are {0} keys and {1} values after deserialization. Make sure that both key and value types are serializable.", keys.Count, values.Count));

            for (int i = 0; i < keys.Count; i++)
                _settings.Add(keys[i], values[i]);
        }

        public Dictionary<string, SerializableSettings> Settings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = new Dictionary<string, SerializableSettings>();
                    // Root starts enabled and expanded, unlike entries created by registration.
                    SerializableSettings root = new SerializableSettings()
                    {
                        Enabled = true,
                        LogLevel = CoreLogLevel.NONE,
                        Expanded = true,
                        Name = ROOT_SETTINGS_NAME
                    };
                    _settings[ROOT_SETTINGS_NAME] = root;

                }
                return _settings;
            }
        }

        /// <summary>
        /// Clears only when given the same object reference last passed to Lock. Before any Lock
        /// the stored key is null, so Reset(null) clears. The next Settings read recreates the
        /// dictionary holding only the Root entry.
        /// </summary>
        public void Reset(System.Object key)
        {
            if (key == _key)
            {
                _settings = null;
            }
        }

        public void Lock(System.Object key)
        {
            _key = key;
        }
    }

    [System.Serializable]
    public class SerializableSettings
    {
        public string Name;
        public bool Enabled;
        public CoreLogLevel LogLevel;
        public bool Expanded;
    }
}
