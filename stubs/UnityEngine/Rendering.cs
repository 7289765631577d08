// Stand-in for the Unity engine (not rebuilt): cameras, renderers, materials and shaders, colliders, the physics
// raycast and particle systems. Nothing is drawn, there is no physics world (a raycast with a layer mask hits nothing;
// one without hits the box colliders it passes through) and no particle is simulated. RequireComponent makes
// AddComponent add the required components first, as Unity does. The layers are Unity's built-in ones and the game's
// CreatureSelection layer.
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

    /// <summary>A box around its object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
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

        /// <summary>The nearest enabled box collider that the ray, along z, passes through within the distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            foreach (BoxCollider box in PlayerLoop.Roots().Where(root => root.activeInHierarchy).SelectMany(root => root.GetComponentsInChildren<BoxCollider>())
                .Where(box => box.enabled).OrderBy(box => box.transform.position.z))
            {
                Vector3 at = box.transform.position;
                float distance = at.z - ray.origin.z;
                if (distance < 0f || distance > maxDistance) continue;
                if (Mathf.Abs(ray.origin.x - at.x) > box.size.x / 2f || Mathf.Abs(ray.origin.y - at.y) > box.size.y / 2f) continue;
                hitInfo.collider = box;
                return true;
            }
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

    /// <summary>
    /// An orthographic camera looking along z from its object's position; main is the enabled one tagged MainCamera.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>Half the height of the view, in world units.</summary>
        public float orthographicSize { get; set; } = 5f;

        public static Camera main
        {
            get
            {
                return PlayerLoop.Roots().SelectMany(root => root.GetComponentsInChildren<Camera>())
                    .FirstOrDefault(camera => camera.enabled && camera.CompareTag("MainCamera"));
            }
        }

        /// <summary>The ray along z through the screen point, from the camera's plane.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2f / Screen.height;
            return new Ray(transform.position + new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, 0f),
                new Vector3(0, 0, 1));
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
