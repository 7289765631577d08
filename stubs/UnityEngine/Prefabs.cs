// Stand-in for the Unity engine (not rebuilt): prefabs and Object.Instantiate, and the RectTransform of UI objects.
// Prefabs are engine assets and are not written: Resources.Load of a path whose file name is the name of a component
// class gives the prefab of an object with that component at its root. Instantiate builds that object as a prefab
// wires it: each serialized field (public, or marked [SerializeField]) that holds a GameObject or a component gets a
// blank child object before Awake runs. No art: the parts are empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
    }

    public partial class Object
    {
        /// <summary>Makes a new object from a prefab that Resources.Load gave, or a blank object from an asset bundle's.</summary>
        public static Object Instantiate(Object original)
        {
            if (original is Prefab prefab) return prefab.Instantiate();
            if (original is GameObject go) return new GameObject(go.name + "(Clone)");
            throw new ArgumentException(original == null
                ? "The Object you want to instantiate is null."
                : "Only prefabs can be instantiated here, not " + original);
        }
    }

    public partial class Object
    {
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }
    }

    internal sealed class Prefab : Object
    {
        private static Dictionary<string, Type> components;
        private readonly Type _root;

        private Prefab(Type root, string name)
        {
            _root = root;
            this.name = name;
        }

        internal static Object Load(string path, Type type)
        {
            if (components == null)
            {
                components = new Dictionary<string, Type>();
                foreach (var t in typeof(Object).Assembly.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    if (!components.ContainsKey(t.Name)) components[t.Name] = t;
                }
            }
            var name = System.IO.Path.GetFileName(path);
            return components.TryGetValue(name, out var root) && type.IsAssignableFrom(typeof(Prefab)) ? new Prefab(root, name) : null;
        }

        internal GameObject Instantiate()
        {
            var go = new GameObject(name + "(Clone)", typeof(RectTransform));
            go.SetActive(false);
            Wire(go.AddComponent(_root), new HashSet<Type> { _root });
            go.SetActive(true);
            return go;
        }

        private static void Wire(Component component, HashSet<Type> path)
        {
            for (var type = component.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var part = field.FieldType;
                    if (!field.IsPublic && !field.IsDefined(typeof(SerializeField))) continue;
                    if (field.GetValue(component) != null || path.Contains(part) || part.IsAbstract) continue;
                    if (part != typeof(GameObject) && !typeof(Component).IsAssignableFrom(part)) continue;
                    var child = new GameObject(field.Name, typeof(RectTransform));
                    child.transform.SetParent(component.transform, false);
                    if (part == typeof(GameObject)) field.SetValue(component, child);
                    else if (typeof(Transform).IsAssignableFrom(part)) field.SetValue(component, child.transform);
                    else
                    {
                        var added = child.AddComponent(part);
                        field.SetValue(component, added);
                        Wire(added, new HashSet<Type>(path) { part });
                    }
                }
            }
        }
    }
}
