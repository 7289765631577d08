using System;
using System.Collections.Generic;
using UnityEngine;

namespace Core
{
    /// <summary>
    /// Installs the Core modules and hands out their services. A module is added to the CoreModules object, which
    /// survives scene loads, and its Awake runs at once. On the next frame every module installed since then is
    /// initialized (each maps its services), then all resolve their dependencies on each other's services, and then
    /// the ready callbacks run. A callback added once the modules are ready runs at once.
    /// </summary>
    public static class Modularity
    {
        private static GameObject modulesObject;
        private static readonly List<ICoreModule> installing = new List<ICoreModule>();
        private static readonly List<Action> readyCallbacks = new List<Action>();
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private static bool ready;

        public static T InstallModule<T>() where T : MonoBehaviour, ICoreModule
        {
            if (modulesObject == null)
            {
                // A new player: nothing of an earlier one's modules is left.
                installing.Clear();
                readyCallbacks.Clear();
                services.Clear();
                modulesObject = new GameObject("CoreModules", typeof(ModuleStarter));
                UnityEngine.Object.DontDestroyOnLoad(modulesObject);
            }
            ready = false;
            T module = modulesObject.AddComponent<T>();
            installing.Add(module);
            return module;
        }

        public static void MapService<T>(object service)
        {
            services[typeof(T)] = service;
        }

        /// <summary>The service a module mapped under T, else default.</summary>
        public static T GetService<T>()
        {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
        }

        public static void AddOnReadyCallback(Action callback)
        {
            if (ready)
            {
                callback();
            }
            else
            {
                readyCallbacks.Add(callback);
            }
        }

        private static void InitializeInstalled()
        {
            var modules = installing.ToArray();
            installing.Clear();
            foreach (var module in modules)
            {
                module.Initialize();
            }
            foreach (var module in modules)
            {
                module.ResolveModuleDependencies();
            }
            ready = true;
            var callbacks = readyCallbacks.ToArray();
            readyCallbacks.Clear();
            foreach (var callback in callbacks)
            {
                callback();
            }
        }

        private class ModuleStarter : MonoBehaviour
        {
            private void Update()
            {
                if (installing.Count > 0)
                {
                    InitializeInstalled();
                }
            }
        }
    }
}
