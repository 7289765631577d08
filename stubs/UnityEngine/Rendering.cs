// Stand-in for the Unity engine (not rebuilt): cameras, renderers, materials and shaders, colliders, the physics
// raycast and particle systems. Nothing is drawn, there is no physics world (a raycast hits nothing) and no particle is
// simulated. RequireComponent makes AddComponent add the required components first, as Unity does. The layers are
// Unity's built-in ones and the game's CreatureSelection layer.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public Type m_Type0;
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        public Shader shader { get; set; }
    }

    public class Renderer : Component
    {
        private Material[] _materials = { new Material() };

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        public Material material
        {
            get { return _materials[0]; }
            set { _materials = new[] { value }; }
        }

        public Material[] materials
        {
            get { return _materials; }
            set { _materials = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 origin { get; private set; }
        public Vector3 direction { get; private set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>No physics world: nothing is hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public static class LayerMask
    {
        private static readonly List<string> layers = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "CreatureSelection"
        };

        public static int NameToLayer(string layerName)
        {
            return layers.IndexOf(layerName);
        }
    }

    /// <summary>A camera looking along z from its object's position; main is the enabled one tagged MainCamera.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                return PlayerLoop.Roots().SelectMany(root => root.GetComponentsInChildren<Camera>())
                    .FirstOrDefault(camera => camera.enabled && camera.CompareTag("MainCamera"));
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + new Vector3(position.x / Screen.width - 0.5f, position.y / Screen.height - 0.5f), new Vector3(0, 0, 1));
        }
    }
}

namespace UnityEngine
{
    /// <summary>No particles are simulated: a system is alive while it plays, and holds no particle.</summary>
    public class ParticleSystem : Component
    {
        private bool _playing;

        public float startSize { get; set; } = 1f;

        public int particleCount
        {
            get { return 0; }
        }

        public void Play()
        {
            _playing = true;
        }

        public void Stop()
        {
            _playing = false;
        }

        public bool IsAlive()
        {
            return _playing;
        }
    }
}
