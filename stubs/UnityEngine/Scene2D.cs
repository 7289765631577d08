// Stand-in for the Unity engine (not rebuilt): sprites on screen, holding only what the built files call. No renderer:
// a SpriteRenderer keeps its sprite.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Vector2 position
        {
            get { return new Vector2(x, y); }
        }
    }

    public struct Bounds
    {
        public Bounds(Vector3 size)
        {
            this.size = size;
        }

        public Vector3 size { get; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public partial class Object
    {
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject made = (GameObject)Instantiate(original);
            made.transform.position = position;
            made.transform.rotation = rotation;
            return made;
        }
    }
}
