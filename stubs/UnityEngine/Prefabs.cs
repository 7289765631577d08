// Stand-in for the Unity engine (not rebuilt): prefabs and Object.Instantiate, and the RectTransform of UI objects.
// Prefabs are engine assets and are not written: Resources.Load of a path whose file name is the name of a component
// class gives the prefab of an object with that component at its root. Instantiate builds that object as a prefab
// wires it: each serialized field (public, or marked [SerializeField]) that holds a GameObject or a component gets a
// blank child object before Awake runs, and each serialized array of them a blank child for each empty slot (an array
// left null is empty, as Unity gives it). An object instantiated from a prefab stands for that prefab too: instantiating
// it, or one of its components, makes a new object from the prefab. No art: the parts are empty, and the sprites they
// refer to blank. A .prefab file under Resources names the components of its root object, the view first.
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
        /// <summary>Makes a new object from a prefab that Resources.Load gave, or from the prefab an object was made from, or a
        /// blank object with the components of an asset bundle's.</summary>
        public static Object Instantiate(Object original)
        {
            if (original is Prefab prefab) return prefab.Instantiate();
            var made = original as GameObject ?? (original as Component)?.gameObject;
            if (made != null && Prefab.Origins.TryGetValue(made, out prefab))
            {
                var copy = prefab.Instantiate();
                return original is Component part ? copy.GetComponent(part.GetType()) : copy;
            }
            if (original is GameObject go) return new GameObject(go.name + "(Clone)", go.components.Skip(1).Select(c => c.GetType()).ToArray());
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
        internal static readonly System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, Prefab> Origins =
            new System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, Prefab>();
        private readonly Type _root;
        private string[] _parts = new string[0];

        private Prefab(Type root, string name)
        {
            _root = root;
            this.name = name;
        }

        /// <summary>
        /// A prefab file (.prefab) names the components of the prefab's root object, one a line, the view first; a
        /// BoxCollider's line may give its size (x y z). An empty file is an empty object.
        /// </summary>
        internal static Object FromFile(string name, string text)
        {
            string[] lines = text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            Load(name, typeof(Prefab));
            Type root = lines.Length > 0 ? components[lines[0]] : null;
            return new Prefab(root, name) { _parts = lines.Skip(1).ToArray() };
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

        /// <summary>The prefab loaded as a GameObject: an inactive blank object that Instantiate makes the prefab from.</summary>
        internal GameObject Asset()
        {
            var go = new GameObject(name);
            go.SetActive(false);
            Origins.AddOrUpdate(go, this);
            return go;
        }

        internal GameObject Instantiate()
        {
            var go = new GameObject(name + "(Clone)", typeof(RectTransform));
            go.SetActive(false);
            if (_root != null) Wire(go.AddComponent(_root), new HashSet<Type> { _root });
            Origins.AddOrUpdate(go, this);
            foreach (string part in _parts)
            {
                string[] words = part.Split(' ');
                Component added = go.AddComponent(components[words[0]]);
                if (added is BoxCollider box && words.Length == 4)
                {
                    box.size = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
                }
            }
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
                    if (part.IsArray && typeof(Component).IsAssignableFrom(part.GetElementType()))
                    {
                        var slots = (Array)field.GetValue(component) ?? Array.CreateInstance(part.GetElementType(), 0);
                        for (int i = 0; i < slots.Length; i++)
                        {
                            if (slots.GetValue(i) == null) slots.SetValue(Part(component, field.Name + i, part.GetElementType(), path), i);
                        }
                        field.SetValue(component, slots);
                        continue;
                    }
                    if (field.GetValue(component) != null || path.Contains(part) || part.IsAbstract) continue;
                    if (part == typeof(Sprite)) field.SetValue(component, BlankSprite());
                    if (part == typeof(Sprite[])) field.SetValue(component, new Sprite[0]);
                    if (part != typeof(GameObject) && !typeof(Component).IsAssignableFrom(part)) continue;
                    field.SetValue(component, Part(component, field.Name, part, path));
                }
            }
        }

        /// <summary>A blank child object of the component's, given as the part's type.</summary>
        private static object Part(Component component, string name, Type part, HashSet<Type> path)
        {
            var child = new GameObject(name, typeof(RectTransform));
            child.transform.SetParent(component.transform, false);
            if (part == typeof(GameObject)) return child;
            if (typeof(Transform).IsAssignableFrom(part)) return child.transform;
            var added = child.AddComponent(part);
            if (added is UI.Image image) image.sprite = BlankSprite();
            Wire(added, new HashSet<Type>(path) { part });
            return added;
        }

        /// <summary>A blank placeholder for the art a prefab refers to.</summary>
        private static Sprite BlankSprite()
        {
            return Sprite.Create(new Texture2D(), new Rect(0f, 0f, 0f, 0f), new Vector2(0.5f, 0.5f));
        }
    }
}